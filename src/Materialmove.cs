using UnityEngine;

public class Materialmove : MonoBehaviour {

	public Material mymat;
	public float speed;
	// Use this for initialization
	void Start () {
		// Reading materials gives this renderer its own copies.
		mymat =  GetComponent<MeshRenderer>().materials[0];	

	}
	
	// Update is called once per frame
	void Update () {
			// Sets a constant (5,5) offset on texture property "op".
			mymat.SetTextureOffset ("op", new Vector2(5,5));
	}
}
