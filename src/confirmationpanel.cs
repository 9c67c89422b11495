/*
 * Asks the player to confirm selling an item for 10 coins and applies the sale on yes. Setting
 * start launches Waitforconfirm, which disables the general panel's colliders and shows this
 * panel. Update turns a yes or no button push into the ok and clic flags that the coroutine polls
 * each frame.
 */
using UnityEngine;
using System.Collections;

public class confirmationpanel : MonoBehaviour {

	public Playerdata playdat;

	ceb yes;
	ceb no;

	UIPanel mypanel;
	UILabel laquestion;
	public bool start;
	public bool fini;
	bool clic;

	public int index;

	public collidui collidgeneralpanel;
	bool ok;

	void Start () {
		yes = transform.Find("yes").GetComponent<ceb>();
		no = transform.Find("no").GetComponent<ceb>();
		mypanel = transform.parent.GetComponent<UIPanel>();
		laquestion = transform.Find("label").GetComponent<UILabel>();
	}

	void Update () {

		if(start)
		{
			StartCoroutine(Waitforconfirm());
			start = false;
		}

		// When yes and no are both pushed in the same frame, no wins because it is checked last.
		if(yes.push || no.push)
		{
			if(yes.push)
			{
				ok = true;
			}
			if(no.push)
			{
				ok = false;
			}
			clic = true;
			yes.push = false;
			no.push = false;
		}
	}
	public IEnumerator Waitforconfirm()
	{
		collidgeneralpanel.Disablecolliders();
		mypanel.enabled = true;
		laquestion.text = "Do you want to sell this item for 10 coins ?";
		while(!clic)
		{
			yield return null;
		}
		if(ok)
		{
			playdat.nbrcollectobj[index] --;
			playdat.mycoins = playdat.mycoins + 10;
		}

		// The answer flags are cleared before the colliders come back, so the next request waits
		// for a fresh click.
		clic = false;
		yes.push = false;
		no.push = false;
		mypanel.enabled = false;
		collidgeneralpanel.Enablecolliders();
	}
}
