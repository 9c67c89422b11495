/*
 * Handles the two in-game buttons and the coin counter. Each frame it reads the buttons' push
 * flags: Menu shows Bigpanel, and gobas sets the camera's move flag, each with a select sound.
 */
using UnityEngine;

public class Ingamepan : MonoBehaviour {
	
	public Playerdata playdata;
	
	private ceb Bmenu;
	private ceb Bmovecamera;
	
	private UIPanel Bigpan;
	public sound soundd;

	
	private camscript cam;
	
	private zonetemporair zonetemp;
	
	private UILabel piecetemp;
	
	// Use this for initialization
	void Start () {
	
		zonetemp = playdata.transform.Find("Receptions").Find("Goodrec").GetComponent<zonetemporair>();

		Bmenu = transform.Find("Menu").GetComponent<ceb>();
		Bigpan = transform.parent.Find("Bigpanel").GetComponent<UIPanel>();
		
		Bmovecamera = transform.Find("gobas").GetComponent<ceb>();
		
		cam = Camera.main.GetComponent<camscript>();
		
		piecetemp = transform.Find("gobas").Find("Label").GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Bmenu.push)
		{
			
			if (!playdata.forbidingamaactions)
			{
				Bigpan.enabled = true;
				soundd.Playselect();
			}	
			
			// The flag is cleared even while play is blocked, so a press made while a panel is
			// open is dropped, not delayed.
			Bmenu.push = false;
		}
		if (Bmovecamera.push)
		{
			if (!playdata.forbidingamaactions)
			{
				cam.move = true;
				soundd.Playselect();
			}
			Bmovecamera.push = false;
		}
		// Copies Goodrec's cointocollect onto the gobas label every frame.
		piecetemp.text = zonetemp.cointocollect +"";
	}
}
