using UnityEngine;

public class vinyltourne : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        // Turns 30 degrees per second around local y, a full turn every 12 s.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + 30 * Time.deltaTime, transform.localEulerAngles.z);

	}
}
