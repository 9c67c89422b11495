/*
 * Lights up five child labels one after another as the combo count on the Goodrec object climbs
 * from 1 to 5, and resets them when the combo drops to zero or below. When a label lights, it gets
 * its own top color (green, blue, red, cyan or magenta) over yellow and replays its scale tween.
 * From then on, its Variation method pulses that gradient against yellow every frame. The Bc to
 * Bo2 flags let each label fire only once per combo run. The reset puts back the gradient colors
 * saved from the first label at Start.
 */
using UnityEngine;

public class combolabels : MonoBehaviour {
	
	receptiongood reception;

	UILabel Lc;
	UILabel Lo;
	UILabel Lm;
	UILabel Lb;
	UILabel Lo2;
	bool Bc;
	bool Bo;
	bool Bm;
	bool Bb;
	bool Bo2;
	Color starttop;
	Color startbot;

	TweenScale TSc;
	TweenScale TSo;
	TweenScale TSm;
	TweenScale TSb;
	TweenScale TSo2;

	
	void Start () {
		reception = GameObject.Find("Goodrec").GetComponent<receptiongood>();
		Lc = transform.Find("c").GetComponent<UILabel>();
		Lo = transform.Find("o").GetComponent<UILabel>();
		Lm = transform.Find("m").GetComponent<UILabel>();
		Lb = transform.Find("b").GetComponent<UILabel>();
		Lo2 = transform.Find("o2").GetComponent<UILabel>();

		// Every label is given these colors from the first label on reset, whatever its own
		// starting gradient was.
		starttop = Lc.gradientTop;
		startbot = Lc.gradientBottom;

		TSc = transform.Find("c").GetComponent<TweenScale>();
		TSo = transform.Find("o").GetComponent<TweenScale>();
		TSm = transform.Find("m").GetComponent<TweenScale>();
		TSb = transform.Find("b").GetComponent<TweenScale>();
		TSo2 = transform.Find("o2").GetComponent<TweenScale>();
	}
	

	void Update () {

		// The checks add up, so a combo jumping straight from 0 to 3 lights c, o and m in the same
		// frame.
		if(reception.combo >=1 && !Bc)
		{
			Lc.gradientBottom = Color.yellow;
			Lc.gradientTop = Color.green;
			// Rewinding tweenFactor to 0 makes the pop play from the beginning even if this tween
			// already ran once.
			TSc.tweenFactor = 0.0f;
			TSc.PlayForward();
			Bc = true;
		}
		if(reception.combo >=2 && !Bo)
		{
			Lo.gradientBottom = Color.yellow;
			Lo.gradientTop = Color.blue;
			TSo.tweenFactor = 0.0f;
			TSo.PlayForward();
			Bo = true;
		}
		if(reception.combo >=3 && !Bm)
		{
			Lm.gradientBottom = Color.yellow;
			Lm.gradientTop = Color.red;
			TSm.tweenFactor = 0.0f;
			TSm.PlayForward();
			Bm = true;
		}
		if(reception.combo >=4 && !Bb)
		{
			Lb.gradientBottom = Color.yellow;
			Lb.gradientTop = Color.cyan;
			TSb.tweenFactor = 0.0f;
			TSb.PlayForward();
			Bb = true;
		}
		if(reception.combo >=5 && !Bo2)
		{
			Lo2.gradientBottom = Color.yellow;
			Lo2.gradientTop = Color.magenta;
			TSo2.tweenFactor = 0.0f;
			TSo2.PlayForward();
			Bo2 = true;
		}


		// The Variation calls run every frame and overwrite the fixed colors set above as soon as
		// a label is lit.
		if(Bc){VariationC();}
		if(Bo){VariationO();}
		if(Bm){VariationM();}
		if(Bb){VariationB();}
		if(Bo2){VariationO2();}


		// Only colors and flags are reset here, and the scale tweens are left where they ended.
		if(reception.combo <=0)
		{
			if(Bc || Bo || Bm || Bb || Bo2)
			{
				Lc.gradientTop = starttop;
				Lo.gradientTop = starttop;
				Lm.gradientTop = starttop;
				Lb.gradientTop = starttop;
				Lo2.gradientTop = starttop;

				Lc.gradientBottom = startbot;
				Lo.gradientBottom = startbot;
				Lm.gradientBottom = startbot;
				Lb.gradientBottom = startbot;
				Lo2.gradientBottom = startbot;
				Bc = false;
				Bo = false;
				Bm = false;
				Bb = false;
				Bo2 = false;
			}
		}
	}

	/// <summary>
	/// PingPong with length 1 sweeps test from 0 to 1 and back each second, so top and bottom swap
	/// colors. At Time.time 1.5, test is 0.5 and both ends show the halfway blend.
	/// </summary>
	void VariationC()
	{
		float test = Mathf.PingPong(Time.time, 1) / 1;
		Lc.gradientBottom = Color.Lerp(Color.yellow, Color.green, test);
		Lc.gradientTop = Color.Lerp(Color.green, Color.yellow, test);
	}
	void VariationO()
	{
		float test = Mathf.PingPong(Time.time, 1) / 1;
		Lo.gradientBottom = Color.Lerp(Color.yellow, Color.blue, test);
		Lo.gradientTop = Color.Lerp(Color.blue, Color.yellow, test);
	}
	void VariationM()
	{
		float test = Mathf.PingPong(Time.time, 1) / 1;
		Lm.gradientBottom = Color.Lerp(Color.yellow, Color.red, test);
		Lm.gradientTop = Color.Lerp(Color.red, Color.yellow, test);
	}
	void VariationB()
	{
		float test = Mathf.PingPong(Time.time, 1) / 1;
		Lb.gradientBottom = Color.Lerp(Color.yellow, Color.cyan, test);
		Lb.gradientTop = Color.Lerp(Color.cyan, Color.yellow, test);
	}
	void VariationO2()
	{
		float test = Mathf.PingPong(Time.time, 1) / 1;
		Lo2.gradientBottom = Color.Lerp(Color.yellow, Color.magenta, test);
		Lo2.gradientTop = Color.Lerp(Color.magenta, Color.yellow, test);
	}

}
