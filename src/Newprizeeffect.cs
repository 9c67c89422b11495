/*
 * Plays a two-stage reveal: the position tween runs forward, the "newprize" child's scale tween
 * grows and then shrinks, and the position tween reverses. Setting test starts it, and isplaying
 * blocks restarts until all four waits, totalling 2 × (position + scale duration), have finished.
 */
using UnityEngine;
using System.Collections;

public class Newprizeeffect : MonoBehaviour {
	public bool test;

	private TweenPosition mytp;
	private TweenScale labTS;
	public bool isplaying;

	// Use this for initialization
	void Start () {
		mytp= GetComponent(typeof(TweenPosition)) as TweenPosition;
		labTS= transform.Find("newprize").GetComponent(typeof(TweenScale)) as TweenScale;
	}
	
	// Update is called once per frame
	void Update () {
		if (test && isplaying==false)
		{	StartCoroutine(Play());
			test=false;
		}
			
	}
	
	public IEnumerator Play()
	{	isplaying=true;
		mytp.PlayForward();
		yield return new WaitForSeconds(mytp.duration);
		labTS.PlayForward();
		yield return new WaitForSeconds(labTS.duration);
		labTS.PlayReverse();
		yield return new WaitForSeconds(labTS.duration);
		mytp.PlayReverse();
		yield return new WaitForSeconds(mytp.duration);
		isplaying=false;
	}
}
