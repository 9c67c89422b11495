/*
 * Runs a shop of three skin slots. Each slot's choice1..3 holds an index into boolscollectskin and
 * spritereference, and 31 marks an empty slot. Update answers one-shot flags: gameinit rerolls all
 * slots, and loadgame redraws them from the saved choices. Each slot's buy and refresh buttons are
 * polled through push flags that are cleared after use. Buying hands the slot to confirmwindow
 * when the player has 2500 dollars. A refresh costs 15 coins and rerolls the slot to an
 * uncollected skin that no other slot shows.
 */
using UnityEngine;

public class P1Calculs : MonoBehaviour {
	
	public infolabel info;
	
	public savegame save;
	
	public string[] skinstring; 
	/// <summary>
	/// Skin index shown in each slot. At 31 the slot is empty, and its buy and refresh buttons do
	/// nothing.
	/// </summary>
	public int choice1;
	public int choice2;
	public int choice3;
	
	public achatskinconfirm confirmwindow;
	
	private ceb refresh1;
	private ceb refresh2;
	private ceb refresh3;
	
	private ceb buy1;	
	private ceb buy2;	
	private ceb buy3;	
	
	public Playerdata playdata;
	
	private UISprite selectprite1;
	private UISprite selectprite2;
	private UISprite selectprite3;
	
	public string[] spritereference;
	
	public bool gameinit;
	public bool loadgame;
	 
	/// <summary>
	/// How many skins a reroll may still pick; each Refresh method sets it before drawing.
	/// </summary>
	private int resteatrouver;
	
	private UILabel label1;
	private UILabel label2;
	private UILabel label3;
	
	// Use this for initialization
	void Start () {
	
		refresh1 = transform.Find("1").Find("refresh").GetComponent<ceb>();
		refresh2 = transform.Find("2").Find("refresh").GetComponent<ceb>();
		refresh3 = transform.Find("3").Find("refresh").GetComponent<ceb>();
		
		buy1 = transform.Find("1").Find("buy").GetComponent<ceb>();
		buy2 = transform.Find("2").Find("buy").GetComponent<ceb>();
		buy3 = transform.Find("3").Find("buy").GetComponent<ceb>();
		
		selectprite1 = transform.Find("1").Find("petit sprite").GetComponent<UISprite>();
		selectprite2 = transform.Find("2").Find("petit sprite").GetComponent<UISprite>();
		selectprite3 = transform.Find("3").Find("petit sprite").GetComponent<UISprite>();
		
		label1 = transform.Find("1").Find("petit sprite").Find("Sea").GetComponent<UILabel>();
		label2 = transform.Find("2").Find("petit sprite").Find("Sea").GetComponent<UILabel>();
		label3 = transform.Find("3").Find("petit sprite").Find("Sea").GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Slots are rerolled in order, so Refresh2 and Refresh3 already see the new choice1 and
		// avoid it.
		if (gameinit)
		{
			Refresh1();
			Refresh2();
			Refresh3();
			
			
			gameinit = false;
		}
		
		if (loadgame)
		{
			
			// Only choices below 31 index spritereference here; empty slots get the "null" sprite
			// below.
			if (choice1 < 31)	selectprite1.spriteName = spritereference[choice1];
			if (choice2 < 31)	selectprite2.spriteName = spritereference[choice2];
			if (choice3 < 31)	selectprite3.spriteName = spritereference[choice3];	
			
			loadgame = false;
			
			if (choice1 == 31)	selectprite1.spriteName = "null";
			if (choice2 == 31)	selectprite2.spriteName = "null";
			if (choice3 == 31)	selectprite3.spriteName = "null";	
			
			// Labelsupdate reads spritereference at every choice, 31 included, so that array needs
			// an entry at index 31.
			Labelsupdate();
			
		}
		
		if (buy1.push)
		{
			if (choice1 < 31)
			{
				// This code only checks the 2500 and opens the confirm window; it takes no money.
				// refreshvalue tells confirmwindow which slot, 1 to 3, asked.
				if (playdata.mydollar >= 2500)
				{
					confirmwindow.index = choice1;
					confirmwindow.refreshvalue = 1;
					confirmwindow.start = true;
				}
				else
				{
					info.startinfo("You need 2500$");
				}
			}
			// The push flag is cleared in every case, so a press on an empty slot or without
			// enough money is dropped.
			buy1.push= false;
		}
		if (buy2.push)
		{
			if (choice2 < 31)
			{
				if (playdata.mydollar >= 2500)
				{
					confirmwindow.index = choice2;
					confirmwindow.refreshvalue = 2;
					confirmwindow.start = true;
				}
				else
				{
					info.startinfo("You need 2500$");
				}
			}
			buy2.push= false;
		}
		if (buy3.push)
		{
			if (choice3 < 31)
			{
				if (playdata.mydollar >= 2500)
				{
					confirmwindow.index = choice3;
					confirmwindow.refreshvalue = 3;
					confirmwindow.start = true;
				}
				else
				{
					info.startinfo("You need 2500$");
				}
			}
			buy3.push= false;
		}

		if (refresh1.push)
		{
			if (choice1 < 31)
			{
				if (playdata.mycoins >= 15)
				{
					// A refresh rerolls the slot before the 15 coins are taken, both in the same
					// frame.
					Refresh1();
					playdata.mycoins -= 15;
				}
				else
				{
					info.startinfo("You need 15 coins");
				}
			}
			refresh1.push = false;
		}
		if (refresh2.push)
		{
			if (choice2 < 31)
			{
				if (playdata.mycoins >= 15)
				{
					Refresh2();
					playdata.mycoins -= 15;
				}
				else
				{
					info.startinfo("You need 15 coins");
				}
			}
			refresh2.push = false;
		}
		if (refresh3.push)
		{
			if (choice3 < 31)
		{
			if (playdata.mycoins >= 15)
			{
				Refresh3();
				playdata.mycoins -= 15;
			}
			else
			{
				info.startinfo("You need 15 coins");
			}
		}
		refresh3.push = false;
		}
	}
	
	/// <summary>
	/// Counts the uncollected skins still free for this slot: uncollected total, plus one when this
	/// slot is not empty, minus each slot that is not empty. Example: 5 uncollected, all three
	/// slots filled: 5 + 1 - 3 = 3.
	/// </summary>
	public void Refresh1()
	{
		
		int skintoavoid = 0;
		
		for (int i = 0; i < playdata.boolscollectskin.Length; i ++)
		{
			if (!playdata.boolscollectskin[i])
			{
				skintoavoid ++ ;
			}
		}
		
		if (choice1 != 31)	skintoavoid++;
		
		if (choice1 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice2 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice3 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		
		resteatrouver = skintoavoid;
		
		int ale1;
		// Draws any index, collected or not. An unsuitable draw is rejected below by calling
		// Refresh1 again, which recounts and draws anew.
		ale1 = Random.Range(0,playdata.boolscollectskin.Length);
	
		// With nothing left to offer, the slot becomes empty (31) and shows the "null" sprite.
		// This branch makes no save.
		if (resteatrouver == 0)
		{		
			choice1 = 31 ;
			selectprite1.spriteName = "null" ;
			Labelsupdate();
		}
		else
		{
			// Each miss recurses until a draw lands on an uncollected skin that neither other slot
			// shows. The slot's own current skin is not excluded, so a reroll may show the same
			// skin again.
			if (playdata.boolscollectskin[ale1] ||  ale1 == choice2 ||  ale1 == choice3)
			{	
				Refresh1();
			}
			else
			{
				choice1 = ale1;
				selectprite1.spriteName = spritereference[choice1];
				Labelsupdate();
				// The new pick is saved right away.
				save.savefile();
			}
		}
	}
	/// <summary>
	/// Slot 2 version of the same count and reroll: uncollected skins minus slots 1 and 3 when they
	/// are filled, redrawn until the pick avoids both.
	/// </summary>
	public void Refresh2()
	{
		int skintoavoid = 0;
		
		for (int i = 0; i < playdata.boolscollectskin.Length; i ++)
		{
			if (!playdata.boolscollectskin[i])
			{
				skintoavoid ++ ;
			}
		}
		
		if (choice2 != 31)	skintoavoid++;
		
		if (choice1 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice2 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice3 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		
		resteatrouver = skintoavoid;
		
		int ale1;
		ale1 = Random.Range(0,playdata.boolscollectskin.Length);
		
		if (resteatrouver == 0)
		{		
			choice2 = 31 ;
			selectprite2.spriteName = "null" ;
			Labelsupdate();
		}
		else
		{
			if (playdata.boolscollectskin[ale1] || ale1 == choice1 || ale1 == choice3)
			{
				Refresh2();
			}
			else
			{
				choice2 = ale1;
				selectprite2.spriteName = spritereference[choice2];
				Labelsupdate();
				save.savefile();
			}
		}
		
	}
	/// <summary>
	/// Slot 3 version of the same reroll, avoiding the skins in slots 1 and 2.
	/// </summary>
	public void Refresh3()
	{
		int skintoavoid = 0;
		
		for (int i = 0; i < playdata.boolscollectskin.Length; i ++)
		{
			if (!playdata.boolscollectskin[i])
			{
				skintoavoid ++ ;
			}
		}
		
		if (choice3 != 31)	skintoavoid++;
		
		if (choice1 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice2 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		if (choice3 != 31)
		{
			skintoavoid = skintoavoid - 1;
		}
		
		resteatrouver = skintoavoid;
		
		int ale1;
		ale1 = Random.Range(0,playdata.boolscollectskin.Length);
		if (resteatrouver == 0)
		{		
			choice3 = 31 ;
			selectprite3.spriteName = "null" ;
			Labelsupdate();
		}
		else
		{
			if (playdata.boolscollectskin[ale1] || ale1 == choice2 || ale1 == choice1)
			{
				Refresh3();
			}
			else
			{
				choice3 = ale1;
				selectprite3.spriteName = spritereference[choice3];
				Labelsupdate();
				save.savefile();
			}
		}
	}
	
	
	
	/// <summary>
	/// Sets each slot's caption from the first character of its spritereference entry, since
	/// Remove(1) keeps only that character. The digits 1 to 5 pick a theme name, "n" clears the
	/// caption, and any other character leaves the old text.
	/// </summary>
	private void Labelsupdate()
	{
		if (spritereference[choice1].Remove(1) == "1")
		{
			label1.text = "Boat";
		}
		if (spritereference[choice1].Remove(1) == "2")
		{
			label1.text = "Kitchen";
		}
		if (spritereference[choice1].Remove(1) == "3")
		{
			label1.text = "DJ";
		}
		if (spritereference[choice1].Remove(1) == "4")
		{
			label1.text = "Nature";
		}
		if (spritereference[choice1].Remove(1) == "5")
		{
			label1.text = "Space";
		}
		if (spritereference[choice1].Remove(1) == "n")
		{
			label1.text = string.Empty;
		}
		
		if (spritereference[choice2].Remove(1) == "1")
		{
			label2.text = "Boat";
		}
		if (spritereference[choice2].Remove(1) == "2")
		{
			label2.text = "Kitchen";
		}
		if (spritereference[choice2].Remove(1) == "3")
		{
			label2.text = "DJ";
		}
		if (spritereference[choice2].Remove(1) == "4")
		{
			label2.text = "Nature";
		}
		if (spritereference[choice2].Remove(1) == "5")
		{
			label2.text = "Space";
		}
		if (spritereference[choice2].Remove(1) == "n")
		{
			label2.text = string.Empty;
		}
		
		if (spritereference[choice3].Remove(1) == "1")
		{
			label3.text = "Boat";
		}
		if (spritereference[choice3].Remove(1) == "2")
		{
			label3.text = "Kitchen";
		}
		if (spritereference[choice3].Remove(1) == "3")
		{
			label3.text = "DJ";
		}
		if (spritereference[choice3].Remove(1) == "4")
		{
			label3.text = "Nature";
		}
		if (spritereference[choice3].Remove(1) == "5")
		{
			label3.text = "Space";
		}
		if (spritereference[choice3].Remove(1) == "n")
		{
			label3.text = string.Empty;
		}
		
		
	}
}
