/*
 * Runs a yes/no prompt for buying a skin element. Setting start launches a coroutine that disables
 * the general panel's colliders, shows the prompt and waits, while Update turns button presses
 * into the answer. On yes, the skin flag at index is set, 2500 is taken from the player's dollars,
 * and the P1Calculs refresh chosen by refreshvalue runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class achatskinconfirm : MonoBehaviour {

	#region MonoBehaviour implementation

	public Playerdata playdat;
	public collidui collidgeneralpanel;
	public P1Calculs p1calc;

	ceb yes;
	ceb no;

	public bool start;

	UIPanel mypanel;
	UILabel laquestion;

	bool clic;
	bool ok;

	public int index;
	public int refreshvalue;

	void Start () {
		yes = transform.Find("yes").GetComponent<ceb>();
		no = transform.Find("no").GetComponent<ceb>();
		mypanel = transform.parent.GetComponent<UIPanel>();
		laquestion = transform.Find("label").GetComponent<UILabel>();
	}
	void Update () 
	{
		if(start)
		{
			StartCoroutine(Waitforconfirm());

			start = false;
		}

		// Both push flags are read and cleared in the same frame, so each press counts once; if
		// both are set together, no wins because it is checked second.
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
		laquestion.text = "Do you want to buy this skin element for 2500$ ?";

		while(clic == false)
		{
			yield return null;
		}
		if(ok)
		{
			playdat.boolscollectskin[index] = true;
			playdat.mydollar -= 2500;
			// A refreshvalue outside 1 to 3 buys the skin but refreshes nothing.
			if(refreshvalue == 1)
			{
				p1calc.Refresh1();
			}
			if(refreshvalue == 2)
			{
				p1calc.Refresh2();
			}
			if(refreshvalue == 3)
			{
				p1calc.Refresh3();
			}
			
		}

		// Cleared so the next prompt waits for a fresh press instead of reusing this answer.
		clic = false;
		yes.push = false;
		no.push = false;
		mypanel.enabled = false;
		collidgeneralpanel.Enablecolliders();
	}

	#endregion
}
