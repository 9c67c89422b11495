/*
 * Moves a light child back and forth between point1 and point2 with a transform tween, picking a
 * random color from colors at each end. A turn happens only when the light sits exactly on an end
 * point, and goa and gob alternate so each end triggers once per pass.
 */
using UnityEngine;

public class discolight : MonoBehaviour {

	TweenTransform TR;
	TweenColor TC;
	Vector3 start;
	Vector3 end;
	Transform light;
	public Color[] colors;

	int random;

	bool goa;
	bool gob;
	void Start () {
		TR = transform.Find("light").GetComponent<TweenTransform>();
		TC = transform.Find("light").GetComponent<TweenColor>();
		start = transform.Find("point1").position;
		end = transform.Find("point2").position;
		light = transform.Find("light").transform;

		// Only goa starts set, so the first turn happens when the light reaches point2.
		goa = true;
	}


	void Update () {
		if(light.position == start && gob)
		{
			random = Random.Range(0,colors.Length);
			TC.to = colors[random];
			TR.PlayForward();
			gob = false;
			goa = true;
		}
		if(light.position == end && goa)
		{
			random = Random.Range(0,colors.Length);
			TC.from = colors[random];
			TR.PlayReverse();
			gob = true;
			goa = false;
		}
	}

	/// <summary>
	/// Blends from the current target color toward a newly picked random one.
	/// </summary>
	public void Changecolor()
	{
		TC.from = TC.to;
		random = Random.Range(0,colors.Length);
		TC.to = colors[random];
		TC.PlayForward();
	}
}
