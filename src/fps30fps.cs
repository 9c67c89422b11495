/*
 * Sets the application's target frame rate from targetfps when the object starts.
 */
using UnityEngine;

public class fps30fps : MonoBehaviour {

	public int targetfps;

	void Start () {
		Application.targetFrameRate = targetfps;
	}
	

	void Update () {
	
	}
}
