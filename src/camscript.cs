/*
 * When move is set, it moves the camera from the "haute" marker to "basse" and back with a
 * TweenTransform, detecting the end of each leg by comparing elapsed time with the tween duration.
 * At the bottom it plays the collect sound if coins are pending and sets zonetemp.recuperation.
 * camismoving stays true for the whole round trip, so a move request made mid-trip stays set and
 * starts the next trip afterward.
 */
using UnityEngine;

public class camscript : MonoBehaviour {

	public sound soundd;

	public zonetemporair zonetemp;

	public bool move;
	public float speed;
	public bool camismoving;

	private TweenTransform mytr;

	private Transform positionhaute;
	private Transform positionbasse;

	private float pointtime;

	private bool movingbot;
	private bool movingtop;

	private bool enrecuperation;

	// Use this for initialization
	void Start () 
	{
		positionhaute=transform.parent.Find("positioncam").Find("haute").transform;
		positionbasse=transform.parent.Find("positioncam").Find("basse").transform;

		mytr=GetComponent<TweenTransform>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(move && !camismoving)
		{
			camismoving=true;
			mytr.from=positionhaute;
			mytr.to=positionbasse;
			// Resetting tweenFactor to 0 makes PlayForward run the full leg from its start.
			mytr.tweenFactor=0;
			mytr.PlayForward();

			pointtime=Time.time;
			movingbot=true;
			move=false;
		}

		if(movingbot && Time.time>mytr.duration+pointtime)
		{
			if(zonetemp.cointocollect>0)
			{
				soundd.Collectzonerecup();
			}
			movingbot=false;
			zonetemp.recuperation=true;
			mytr.from=positionbasse;
			mytr.to=positionhaute;
			mytr.tweenFactor=0;
			mytr.PlayForward();
			pointtime=Time.time;
			movingtop=true;
		}

		if(movingtop && Time.time>mytr.duration+pointtime)
		{
			movingtop=false;
			camismoving=false;
		}
	}
}
