using UnityEngine;

public class Xpbar : MonoBehaviour {

	Playerdata pdata;

	UISlider myslider;
	UILabel label;

	float temp1;
	float temp2;
	void Start () {
		myslider = GetComponent<UISlider>();
		pdata = GameObject.Find("System").GetComponent<Playerdata>();
		label = transform.Find("label").GetComponent<UILabel>(); 
	}
	

	 void Update () {

		temp1 = pdata.myxp-pdata.lastxptoreach;
		temp2 = pdata.xptoreach-pdata.lastxptoreach;

		myslider.value = temp1/temp2;

		label.text = Mathf.RoundToInt(pdata.myxp-pdata.lastxptoreach) + "/" + Mathf.RoundToInt(pdata.xptoreach-pdata.lastxptoreach);
	}
}
