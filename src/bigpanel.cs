/*
 * Runs a four-tab NGUI panel in which buttons B1–B4 select panels P1–P4 and B5 closes it. A switch
 * runs through per-frame states in order: changepan fades the old panel out, upback moves the
 * "back" Lerpmove to -166, downback moves it to the new panel's sprite anchor, and upalpha fades
 * the new panel in. interdiction blocks selecting and closing from the accepted click until that
 * fade-in ends. When something enables mypanel, the panel resets to tab 1 and fades in "derriere";
 * when mypanel is disabled, the tab and exit colliders turn off.
 */
using UnityEngine;

public class bigpanel : MonoBehaviour {


	public sound soundd;


	private ceb b1;
	private ceb b2;
	private ceb b3;
	private ceb b4;
	private ceb bexit;

	/// <summary>
	/// 1-based number of the panel shown before the current switch; arrays are indexed with this
	/// value minus 1.
	/// </summary>
	public int lastactivepanel;
	public bool changepan;

	public bool upback;
	public bool downback;
	public bool upalpha;

	/// <summary>
	/// 1-based selected panel; it differs from lastactivepanel only while a switch is running.
	/// </summary>
	public int activalepanelnumber;


	private bool uipanactive;
	private UIPanel mypanel;
	private UIPanel[] pans;
	private TweenRotation[] tweenrots;
	private UIButton[] buttons;
	public Color normalcolor;
	private bool interdiction;

	private UISprite[] spritepans;

	private Lerpmove lerpm;

	/// <summary>
	/// Time.time at which the current fade started; mytime holds the seconds since then.
	/// </summary>
	private float pointtime;

	private float mytime;

	private bool upderrierealpha;
	private UISprite derriere;

	// Use this for initialization
	void Start () 
	{
		mypanel=GetComponent<UIPanel>();

		derriere=transform.Find("derriere").GetComponent<UISprite>();
		derriere.alpha=0;

		b1=transform.Find("B1").GetComponent<ceb>();
		b2=transform.Find("B2").GetComponent<ceb>();
		b3=transform.Find("B3").GetComponent<ceb>();
		b4=transform.Find("B4").GetComponent<ceb>();
		bexit=transform.Find("B5").GetComponent<ceb>();

		tweenrots=new TweenRotation[4];
		tweenrots[0]=transform.Find("B1").GetComponent<TweenRotation>();
		tweenrots[1]=transform.Find("B2").GetComponent<TweenRotation>();
		tweenrots[2]=transform.Find("B3").GetComponent<TweenRotation>();
		tweenrots[3]=transform.Find("B4").GetComponent<TweenRotation>();

		buttons=new UIButton[4];

		buttons[0]=transform.Find("B1").GetComponent<UIButton>();
		buttons[1]=transform.Find("B2").GetComponent<UIButton>();
		buttons[2]=transform.Find("B3").GetComponent<UIButton>();
		buttons[3]=transform.Find("B4").GetComponent<UIButton>();

		pans=new UIPanel[4];

		pans[0]=transform.Find("P1").GetComponent<UIPanel>();
		pans[1]=transform.Find("P2").GetComponent<UIPanel>();
		pans[2]=transform.Find("P3").GetComponent<UIPanel>();
		pans[3]=transform.Find("P4").GetComponent<UIPanel>();

		spritepans=new UISprite[4];
		spritepans[0]=transform.Find("P1").Find("Sprite").GetComponent<UISprite>();
		spritepans[1]=transform.Find("P2").Find("Sprite").GetComponent<UISprite>();
		spritepans[2]=transform.Find("P3").Find("Sprite").GetComponent<UISprite>();
		spritepans[3]=transform.Find("P4").Find("Sprite").GetComponent<UISprite>();


		lerpm=transform.Find("back").GetComponent<Lerpmove>();

		normalcolor=buttons[0].defaultColor;

		activalepanelnumber=1;
		lastactivepanel=1;
		buttons[0].defaultColor=Color.green;


	}
	
	// Update is called once per frame
	void Update () 
	{

		// uipanactive records the last seen enabled state of mypanel, so this reset runs once per
		// opening and not every frame.
		if(!uipanactive && mypanel.enabled)
		{
			activalepanelnumber=1;
			lastactivepanel=1;
			pointtime=Time.time;
			upderrierealpha=true;
			pans[0].enabled=true;
			pans[0].alpha=1;

			for (var i = 0; i < buttons.Length; i++)
			{
				buttons[i].defaultColor=normalcolor;
				tweenrots[i].enabled=false;
			}
			buttons[0].defaultColor=Color.green;
			tweenrots[0].enabled=true;

			// Places the back sprite's bottom anchor on panel 1's sprite directly, without a
			// Lerpmove trip.
			lerpm.mysprite.bottomAnchor.Set(lerpm.mysprite.bottomAnchor.relative,spritepans[0].bottomAnchor.absolute);

			uipanactive=true;

			buttons[0].GetComponent<BoxCollider>().enabled=true;
			buttons[1].GetComponent<BoxCollider>().enabled=true;
			buttons[2].GetComponent<BoxCollider>().enabled=true;
			buttons[3].GetComponent<BoxCollider>().enabled=true;
			bexit.GetComponent<BoxCollider>().enabled=true;
		}

		if(uipanactive && !mypanel.enabled)
		{
			derriere.alpha=0;
			uipanactive=false;
			buttons[0].GetComponent<BoxCollider>().enabled=false;
			buttons[1].GetComponent<BoxCollider>().enabled=false;
			buttons[2].GetComponent<BoxCollider>().enabled=false;
			buttons[3].GetComponent<BoxCollider>().enabled=false;
			bexit.GetComponent<BoxCollider>().enabled=false;

		}

		if(upderrierealpha)
		{
			mytime=Time.time-pointtime;
			Upalphaderriereonstart();
			// Mathf.Lerp clamps its factor at 1, so alpha reaches exactly 1 after 0.25 s and this
			// stops the fade.
			if(derriere.alpha==1)
			{
				upderrierealpha=false;
			}
		}


		// Each push flag is cleared even when it is ignored, so clicks on the active tab or during
		// a switch are dropped, not queued.
		if(b1.push)
		{
			if(!interdiction)
			{
				if(activalepanelnumber!=1)
				{
					pointtime=Time.time;
					activalepanelnumber=1;
					changepan=true;
					interdiction=true;
					soundd.Playselect();


				}
			}
			b1.push=false;
		}
		if(b2.push)
		{
			if(!interdiction)
			{
				if(activalepanelnumber!=2)
				{
					pointtime=Time.time;
					activalepanelnumber=2;
					changepan=true;
					interdiction=true;
					soundd.Playselect();
				}
				
			}
			b2.push=false;
		}
		if(b3.push)
		{
			if(!interdiction)
			{
				if(activalepanelnumber!=3)
				{
					pointtime=Time.time;
					activalepanelnumber=3;
					changepan=true;
					interdiction=true;
					soundd.Playselect();
				}
				
			}
			b3.push=false;
		}
		if(b4.push)
		{
			if(!interdiction)
			{
				if(activalepanelnumber!=4)
				{
					pointtime=Time.time;
					activalepanelnumber=4;
					changepan=true;
					interdiction=true;
					soundd.Playselect();
				}
				
			}
			b4.push=false;
		}
		if(bexit.push)
		{
			if(!interdiction)
			{
				mypanel.enabled=false;
				soundd.Playselect();
			}
			bexit.push=false;
		}

		if(changepan)
		{
			mytime=Time.time-pointtime;
			Reducealpha();
		}

		// The back reaches -166 first, because Reducealpha targets it there; on arrival it is
		// retargeted to the new panel's anchor and that panel is enabled before its fade-in.
		if(upback && lerpm.endPos==lerpm.result)
		{
			upback=false;
			downback=true;
			lerpm.endPos=spritepans[activalepanelnumber-1].bottomAnchor.absolute;
			lerpm.start=true;

			pans[activalepanelnumber-1].enabled=true;
		}
		// Resetting pointtime makes the 0.25 s fade-in count from the moment the back arrives.
		if(downback && lerpm.endPos==lerpm.result)
		{
			pointtime=Time.time;
			downback=false;
			upalpha=true;
		}

		if(upalpha)
		{
			mytime=Time.time-pointtime;
			Upalphafonction();
		}

	}

	/// <summary>
	/// The factor mytime*4 clamps at 1, so the fade lasts 0.25 s; for example, 0.1 s in gives alpha
	/// 1-0.4 = 0.6. At exactly 0 it disables every panel, rotation tween and green highlight, then
	/// sends the back toward -166.
	/// </summary>
	private void Reducealpha()
	{
		pans[lastactivepanel-1].alpha=Mathf.Lerp(1,0,mytime*4);
		if(pans[lastactivepanel-1].alpha==0)
		{
			changepan=false;
			upback=true;
			lerpm.endPos=-166;
			lerpm.start=true;
			for (var i = 0; i < pans.Length; i++)
			{
				pans[i].enabled=false;
				tweenrots[i].enabled=false;
				buttons[i].defaultColor=normalcolor;
			}
			
		}
	}
	/// <summary>
	/// The same 0.25 s ramp runs upward; at 1 the new panel becomes lastactivepanel, gets its green
	/// highlight and rotation, and selection unlocks.
	/// </summary>
	private void Upalphafonction()
	{
		pans[activalepanelnumber-1].alpha=Mathf.Lerp(0,1,mytime*4);
		if(pans[activalepanelnumber-1].alpha==1)
		{
			upalpha=false;
			lastactivepanel=activalepanelnumber;
			tweenrots[activalepanelnumber-1].enabled=true;
			buttons[activalepanelnumber-1].defaultColor=Color.green;
			interdiction=false;
		}

	}
	/// <summary>
	/// Only sets the alpha; Update ends the fade when it reads exactly 1.
	/// </summary>
	private void Upalphaderriereonstart()
	{
		derriere.alpha=Mathf.Lerp(0,1,mytime*4);
	
	}
}
