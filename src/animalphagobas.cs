/*
 * Fades the child "alpha" tween in while the player has no coins but coins wait in the collection
 * zone. Once either condition clears, the alpha snaps back to zero, because both from and to are
 * set to 0.
 */
using UnityEngine;


public class animalphagobas : MonoBehaviour {

	private Playerdata playdata;
	private zonetemporair zonetemp;

	private bool isplaying;

	private TweenAlpha TA;

	void Start () 
	{
		GameObject sys=GameObject.Find("System");
		playdata=sys.GetComponent<Playerdata>();
		zonetemp=sys.transform.Find("Receptions").Find("Goodrec").GetComponent<zonetemporair>();

		TA=transform.Find("alpha").GetComponent<TweenAlpha>();
		TA.from=0;
		TA.to=0;
		TA.PlayForward();
	
	}

	void Update () 
	{

		// isplaying latches, so the fade-in starts once per episode instead of restarting every
		// frame.
		if(playdata.mycoins==0 && zonetemp.cointocollect>=1 && !isplaying)
		{
			TA.from=0;
			TA.to=1;
			TA.PlayForward();
			isplaying=true;

		}

		if(isplaying)
		{
			if(zonetemp.cointocollect==0 || playdata.mycoins>=1)
			{
				TA.from=0;
				TA.to=0;
				TA.PlayForward();

				isplaying=false;
			}
		}
	}
	
}
