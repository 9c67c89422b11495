/*
 * Fills a slider and its label with progress through the current level, measured from the previous
 * XP threshold up to the next one, refreshed every frame.
 */
using UnityEngine;

public class Xpbar : MonoBehaviour {

	Playerdata pdata;

	UISlider myslider;
	UILabel label;

	void Start () {
		myslider = GetComponent<UISlider>();
		pdata = GameObject.Find("System").GetComponent<Playerdata>();
		label = transform.Find("label").GetComponent<UILabel>(); 
	}
	

	 void Update () {

		myslider.value = (pdata.myxp-pdata.lastxptoreach)/(pdata.xptoreach-pdata.lastxptoreach);

		// With myxp 150, lastxptoreach 100 and xptoreach 200, the label reads 50/100.
		label.text = Mathf.RoundToInt(pdata.myxp-pdata.lastxptoreach) + "/" + Mathf.RoundToInt(pdata.xptoreach-pdata.lastxptoreach);
	}
}
