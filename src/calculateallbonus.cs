/*
 * Every frame it splits the first 24 entries of nbrcollectobj into six groups of four. The minimum
 * of each group, capped at 8, goes into one of six bonus fields on Playerdata and is shown as "x"
 * plus the value on line labels 1–6. A bonus therefore counts how many complete sets of four
 * collected objects the player holds, at most eight.
 */
using UnityEngine;


public class calculateallbonus : MonoBehaviour {


	public Playerdata playdata;

	public int[] bon1; 
	public int[] bon2; 
	public int[] bon3;
	public int[] bon4; 
	public int[] bon5;
	public int[] bon6;

	private int maxi;


	private UILabel label1;
	private UILabel label2;
	private UILabel label3;
	private UILabel label4;
	private UILabel label5;
	private UILabel label6;

	void Start () 
	{
		label1=transform.Find("ligne1").Find("Bonus").GetComponent<UILabel>();
		label2=transform.Find("ligne2").Find("Bonus").GetComponent<UILabel>();
		label3=transform.Find("ligne3").Find("Bonus").GetComponent<UILabel>();
		label4=transform.Find("ligne4").Find("Bonus").GetComponent<UILabel>();
		label5=transform.Find("ligne5").Find("Bonus").GetComponent<UILabel>();
		label6=transform.Find("ligne6").Find("Bonus").GetComponent<UILabel>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Fresh arrays are built each frame from the live counts, so nbrcollectobj must hold at
		// least 24 entries or the indexing throws.
		bon1=new int[] {playdata.nbrcollectobj[0],playdata.nbrcollectobj[1],playdata.nbrcollectobj[2],playdata.nbrcollectobj[3]};
		bon2=new int[] {playdata.nbrcollectobj[4],playdata.nbrcollectobj[5],playdata.nbrcollectobj[6],playdata.nbrcollectobj[7]};
		bon3=new int[] {playdata.nbrcollectobj[8],playdata.nbrcollectobj[9],playdata.nbrcollectobj[10],playdata.nbrcollectobj[11]};
		bon4=new int[] {playdata.nbrcollectobj[12],playdata.nbrcollectobj[13],playdata.nbrcollectobj[14],playdata.nbrcollectobj[15]};
		bon5=new int[] {playdata.nbrcollectobj[16],playdata.nbrcollectobj[17],playdata.nbrcollectobj[18],playdata.nbrcollectobj[19]};
		bon6=new int[] {playdata.nbrcollectobj[20],playdata.nbrcollectobj[21],playdata.nbrcollectobj[22],playdata.nbrcollectobj[23]};


		// Starting at 8 and taking each value less than or equal to the running minimum yields
		// min(8, smallest count); for example, {3,5,0,2} gives 0 and {9,10,12,9} gives 8.
		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon1[i]<=maxi){maxi=bon1[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonusspawntimeonline=maxi;


		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon2[i]<=maxi){maxi=bon2[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonusspawntimeoffline=maxi;


		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon3[i]<=maxi){maxi=bon3[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonusticket100=maxi;

		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon4[i]<=maxi){maxi=bon4[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonusticket250=maxi;


		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon5[i]<=maxi){maxi=bon5[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonuscoingold2=maxi;


		maxi=8;
		for (var i = 0; i < 4; i++) 
		{
			if(bon6[i]<=maxi){maxi=bon6[i];}
		}
		if(maxi>8){maxi=8;}
		playdata.bonuscoingold3=maxi;


		// The labels read back the values just stored on playdata, so they show the capped
		// results.
		label1.text="x"+playdata.bonusspawntimeonline;
		label2.text="x"+playdata.bonusspawntimeoffline;
		label3.text="x"+playdata.bonusticket100;
		label4.text="x"+playdata.bonusticket250;
		label5.text="x"+playdata.bonuscoingold2;
		label6.text="x"+playdata.bonuscoingold3;


	}
}
