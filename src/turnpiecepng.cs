using UnityEngine;

public class turnpiecepng : MonoBehaviour {
	
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// speed degrees per frame, so the spin rate follows the frame rate.
		transform.Rotate(Vector3.up,speed);
	}
}
