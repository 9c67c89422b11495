/*
 * Shows one skin set of five collectables, read from playdata.boolscollectskin starting at
 * startindex, and lets the player choose it. Each element that is owned shows a confirm sprite and
 * turns its button from grey to white. Pressing select applies skin monindex through changedeco,
 * but only when all five are owned. Otherwise an info message is shown.
 */
using UnityEngine;

public class indexationskin : MonoBehaviour {

	public changedeco changedec;
	public infolabel info;
	public Playerdata playdata;
	UISprite confcanc1;
	UISprite confcanc2;
	UISprite confcanc3;
	UISprite confcanc4;
	UISprite confcanc5;

	UISprite b1;
	UISprite b2;
	UISprite b3;
	UISprite b4;
	UISprite b5;

	public int startindex;
	public int monindex;
	ceb select;
	void Start () {
		confcanc1 = transform.Find("1").Find("confcanc").GetComponent<UISprite>();
		confcanc2 = transform.Find("2").Find("confcanc").GetComponent<UISprite>();
		confcanc3 = transform.Find("3").Find("confcanc").GetComponent<UISprite>();
		confcanc4 = transform.Find("4").Find("confcanc").GetComponent<UISprite>();
		confcanc5 = transform.Find("5").Find("confcanc").GetComponent<UISprite>();

		b1 = transform.Find("1").Find("B").GetComponent<UISprite>();
		b2 = transform.Find("2").Find("B").GetComponent<UISprite>();
		b3 = transform.Find("3").Find("B").GetComponent<UISprite>();
		b4 = transform.Find("4").Find("B").GetComponent<UISprite>();
		b5 = transform.Find("5").Find("B").GetComponent<UISprite>();

		select = transform.Find("select").GetComponent<ceb>();
		b1.color = Color.grey;
		b2.color = Color.grey;
		b3.color = Color.grey;
		b4.color = Color.grey;
		b5.color = Color.grey;
	}

	void Update () {
		// Slots only ever change from grey to confirmed here, so an element that is no longer
		// owned stays white.
		if(playdata.boolscollectskin[startindex])
		{
			confcanc1.spriteName = "confirm";
			b1.color = Color.white;
		}
		if(playdata.boolscollectskin[startindex +1])
		{
			confcanc2.spriteName = "confirm";
			b2.color = Color.white;
		}
		if(playdata.boolscollectskin[startindex +2])
		{
			confcanc3.spriteName = "confirm";
			b3.color = Color.white;
		}
		if(playdata.boolscollectskin[startindex +3])
		{
			confcanc4.spriteName = "confirm";
			b4.color = Color.white;
		}
		if(playdata.boolscollectskin[startindex +4])
		{
			confcanc5.spriteName = "confirm";
			b5.color = Color.white;
		}

		// startindex must leave room for four more entries. For example, startindex 10 reads
		// entries 10 through 14 of boolscollectskin.
		if(select.push)
		{
			if(playdata.boolscollectskin[startindex] && playdata.boolscollectskin[startindex +1] && playdata.boolscollectskin[startindex +2] &&
			   playdata.boolscollectskin[startindex +3] && playdata.boolscollectskin[startindex +4])
			{
				changedec.skinselected = monindex;
				changedec.change = true;
			}else
			{
				info.startinfo("You need the 5 elements");
			}
			// The push is consumed whether or not the skin was applied, so one press acts only
			// once.
			select.push = false;
		}
	}
}
