using UnityEngine;

public class rotatemyself : MonoBehaviour {
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Spins in place around world down, speed degrees per second.
			transform.RotateAround( transform.position,Vector3.down , speed*Time.deltaTime);
		}
}
