/*
 * Labels the count of collectable index from Playerdata, as in x3, every frame.
 */
using UnityEngine;

public class indexobjcadre : MonoBehaviour {

	public int index;
	UILabel mylabel;
	public Playerdata playerdata;
	void Start () {
		mylabel = GetComponent<UILabel>();
	}

	void Update () {
		mylabel.text = "x" + playerdata.nbrcollectobj[index];
	}
}
