/*
 * Swings a rotation tween back and forth forever, giving each swing a random duration between 0.8
 * and 1.2 seconds.
 */
using UnityEngine;

public class mytweenrotation : MonoBehaviour {

	TweenRotation mytr;
	bool forward;
	bool backward;
	float pointtime;
	void Start () {
		mytr = GetComponent<TweenRotation>();
		mytr.PlayForward();
		forward = true;
		pointtime = Time.time;
	}


	void Update () {
	
		// The timing uses pointtime instead of tween callbacks, and each new duration is set
		// before the next swing starts.
		if(forward && Time.time > pointtime + mytr.duration)
		{
			forward = false;
			mytr.duration = Random.Range(0.8f,1.2f);
			mytr.PlayReverse();
			pointtime = Time.time;
			backward = true;
		}
		if(backward && Time.time > pointtime + mytr.duration)
		{
			backward = false;
			mytr.duration = Random.Range(0.8f,1.2f);
			mytr.PlayForward();
			pointtime = Time.time;
			forward = true;
		}
	}
}
