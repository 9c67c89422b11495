/*
 * Erases every saved PlayerPrefs key as soon as this object starts.
 */
using UnityEngine;

public class delplayerpref : MonoBehaviour {

	void Start () {
		PlayerPrefs.DeleteAll();
	}
	

	void Update () {
	
	}
}
