/*
 * Plays a floating coin label taken from a pool. Setting start makes it rise to height hauteur
 * while its alpha tween runs, then plays its scale tween and returns the object to the ObjectPool.
 */
using UnityEngine;
using System.Collections;

public class labelfxcoin : MonoBehaviour {

	public float hauteur;
	public float time;
	public bool start;
	public float milieureçu;

	Vector3 positiondepart;
	Vector3 positionarrivee;
	Color color1;
	Color color2;

	TweenPosition TP;
	TweenAlpha TA;
	TweenScale TS;

	Vector3 temp;

	ObjectPool objpool;
	void Start () {
		TP = GetComponent<TweenPosition>();
		TA = GetComponent<TweenAlpha>();
		TS = GetComponent<TweenScale>();
		objpool = GameObject.Find("System").GetComponent<ObjectPool>();
	}

	void Update () {
		if(start)
		{
			StartCoroutine(Move());
			start = false;
		}
	}

	IEnumerator Move()
	{
		// The label starts 300 units down, at half of milieureçu on x, so milieureçu 200 puts it
		// at x 100.
		temp = new Vector3(milieureçu *0.5f,-300,0f);
		transform.localPosition = temp;
		transform.localScale = new Vector3(1f,1f,1f);
		// Resetting the tweens before setting from and to lets a reused pooled object replay from
		// its start each time.
		TP.ResetToBeginning();
		TA.ResetToBeginning();
		TP.from = temp;
		TP.to = new Vector3(temp.x , hauteur, temp.z);
		TP.duration = time;
		TA.duration = time;

		TP.PlayForward();
		TA.PlayForward();

		yield return new WaitForSeconds(time);

		TS.ResetToBeginning();
		TS.PlayForward();

		yield return new WaitForSeconds(TS.duration);

		// The object goes back to the pool rather than being destroyed, so setting start again on
		// reuse replays the effect.
		objpool.PoolObject(transform.gameObject);
	}
}
