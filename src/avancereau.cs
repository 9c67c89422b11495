using UnityEngine;

public class avancereau : MonoBehaviour {



	public Material mymat;

	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scrolls only the vertical offset; the horizontal offset is reset to 0 every frame.
		mymat.mainTextureOffset=new Vector2(0,mymat.mainTextureOffset.y+speed*Time.deltaTime);

	}
}
