/*
 * Runs a level-up banner when start is set: it slides in, spins the label, pulses the maxcoin
 * scale, and then slides back out. Play chains its waits on each tween's duration, so changing one
 * duration moves every later step.
 */
using UnityEngine;
using System.Collections;

public class levelupplay : MonoBehaviour {

	TweenPosition mytp;
	TweenRotation TRlevelup;
	TweenScale scalemaxcoins;
	TweenRotation TRlabel;

	public bool start;
	void Start () {
		mytp = GetComponent<TweenPosition>();
		TRlevelup =  transform.Find("Label").GetComponent<TweenRotation>();
		TRlabel =  transform.Find("Sprite").GetComponent<TweenRotation>();
		scalemaxcoins = transform.Find("maxcoin").GetComponent<TweenScale>();
	}
	

	void Update () {
	if(start)
		{
			StartCoroutine(Play());
			start = false;
		}
	}

	public IEnumerator Play()
	{
		mytp.PlayForward();
		TRlabel.enabled = true;

		yield return new WaitForSeconds(mytp.duration);
		TRlevelup.PlayForward();
		scalemaxcoins.PlayForward();

		yield return new WaitForSeconds(scalemaxcoins.duration);
		scalemaxcoins.PlayReverse();

		// This wait starts after the scale has already played forward, and runs alongside its
		// reverse.
		yield return new WaitForSeconds(TRlevelup.duration);
		mytp.PlayReverse();

		yield return new WaitForSeconds(mytp.duration);
		TRlabel.enabled = false;
		TRlevelup.PlayReverse();
	}
}
