/*
 * Holds an index set in the editor and does nothing per frame.
 */
using UnityEngine;

public class indexobjet : MonoBehaviour {

	public int index;

	void Start () {
	
	}


	void Update () {
	}
}
