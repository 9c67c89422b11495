using UnityEngine;

public class rotateme : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// One degree per second about Vector3.forward, independent of frame rate.
			transform.RotateAround( Vector3.forward , 1*Time.deltaTime);
		}
}
