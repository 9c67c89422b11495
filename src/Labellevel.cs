/*
 * Copies the player's level from the System object's Playerdata into this label every frame.
 */
using UnityEngine;

public class Labellevel : MonoBehaviour {

	UILabel mylabel;
	Playerdata pdata;

	void Start () {

		mylabel = GetComponent<UILabel>();
		pdata = GameObject.Find("System").GetComponent<Playerdata>();
	}
	

	void Update () {
		mylabel.text = pdata.mylevel + "";
	}
}
