/*
 * Holds the player's money, coins, XP and level, plus the shared flag that blocks play while a
 * menu is open. Update recomputes the coin timing and coin cap every frame. It sets the XP
 * thresholds once the save reports it is ready, and from then on levels up whenever XP reaches the
 * next threshold.
 */
using UnityEngine;

public class Playerdata : MonoBehaviour {
	
	public levelupplay levelup;
	
	public int mydollar;
	public int myxp;
	public int mylevel;
	public int mycoins;
	
	public int mymaximumcoin;
	
	public float lastxptoreach;
	public float xptoreach;
	private int xpbylevel;
	
	public int secondfornextcoin;
	public int[] nbrcollectobj;
	public bool[] boolscollectskin;
	
	// bonus:
	public int bonusspawntimeoffline;
	public int bonusspawntimeonline;
	public int bonusticket100;
	public int bonusticket250;
	public int bonuscoingold2;
	public int bonuscoingold3;
	
	
	public bool forbidingamaactions;
	
	
	private sound soundsystem;
	
	private UIPanel Menupanel;
	private UIPanel confirmpanel;
	
	private bool saveloaded;
	private savegame save;
	
	// Use this for initialization
	void Start () {
		xpbylevel = 60;
		mylevel = 0;
		
		nbrcollectobj = new int [GetComponent<coindatabase>().collectobj.Length];
		
		Menupanel = GameObject.Find("Bigpanel").GetComponent<UIPanel>();
		confirmpanel = GameObject.Find("conpanel").GetComponent<UIPanel>();
		
		soundsystem = transform.Find("SoundSystem").GetComponent<sound>();
		
		save = GetComponent<savegame>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Recomputed every frame. For example, bonusspawntimeonline 5 gives 20 seconds, and level
		// 3 gives a cap of 28.
		secondfornextcoin = 25 - bonusspawntimeonline;
		
		mymaximumcoin = 25 + mylevel;
		
		// The thresholds wait for save.allready so they use the level in place at that time. At
		// level 0 they are 0 and 60 * 1^1.4 = 60 XP.
		if (save.allready && saveloaded == false)
		{
			lastxptoreach = xpbylevel * Mathf.Pow(mylevel,1.4f);
			xptoreach = xpbylevel * Mathf.Pow(mylevel+1,1.4f);
			saveloaded = true;
		}
		
		// At most one level is gained per frame; a large XP gain climbs one level each frame until
		// myxp falls below xptoreach.
		if (saveloaded == true && myxp >= xptoreach)
		{
			Levelup();
		}
		
		// Dropzone and Ingamepan read this flag and ignore input while Bigpanel or conpanel is
		// enabled.
		if (Menupanel.enabled  == true || confirmpanel.enabled == true)
		{
			forbidingamaactions = true;
		}
		else
		{
			forbidingamaactions = false;
		}
		
	}
	
	void Levelup()
	{
		levelup.start = true;
		mylevel = mylevel + 1;
		mymaximumcoin = 30 + mylevel;
		
		mycoins = mycoins + 15;
		
		// Example: reaching level 1 sets lastxptoreach to 60 and xptoreach to 60 * 2^1.4, about
		// 158.
		lastxptoreach = xpbylevel * Mathf.Pow(mylevel,1.4f);
		xptoreach = xpbylevel * Mathf.Pow(mylevel+1,1.4f);
		
		soundsystem.Playlevelup();
	}
}
