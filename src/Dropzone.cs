/*
 * Turns a click on the drop area into a coin drop and may add random rewards. Each frame, Update
 * checks four things: the cursor's aimed object is named "Dropzone", the player has coins, the
 * burst cooldown allows a drop, and no menu blocks play. When all pass, createcoin takes a "piece"
 * from the shared ObjectPool and charges one coin. countbonus then may spawn a pooled ticket or a
 * newly instantiated collectible inside the guideprice area. Other code can also ask for a
 * collectible by setting createticket.
 */
using UnityEngine;

public class Dropzone : MonoBehaviour {
	
	public Material [] piecemat;
	public float hauteurlache;

	private cursor cur;
	private GameObject inst;
	private Transform Pieces;
	private Playerdata playdata;
	
	private Transform system;
	private Transform Pack;
	private int nbrbonus;
	private int nbrobjet;
	
	private Transform guideprice;
	public bool createticket;
	
	private sound sound;
	public int cooldown;
	private float pointtimeCD;
	
	private coindatabase database;
	
	private ObjectPool mypool;
	
	// Use this for initialization
	void Start () {
	
		system = GameObject.Find("System").transform;
		cur = system.GetComponent<cursor>();

		sound = system.Find("SoundSystem").GetComponent<sound>();		
		database = transform.parent.GetComponent<coindatabase>();
		Pack = GameObject.Find("Pack").transform;
		Pieces = Pack.Find("Pieces").transform;
		playdata = transform.parent.GetComponent<Playerdata>();
		guideprice = transform.parent.Find("guideprice").transform;		
		
		mypool = transform.parent.GetComponent<ObjectPool>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// cooldown counts the drops in a burst. It resets only when 2.5 s have passed since the
		// last successful drop, because pointtimeCD is set only when a drop happens.
		if ( Time.time > pointtimeCD + 2.5f)
		{
			cooldown = 0;
		}
	
		if (cur.objetvise != null)
		{
			if (cur.objetvise.name == "Dropzone")
			{
				if (Input.GetMouseButtonDown(0))
				{
					if (playdata.mycoins > 0)
					{
						// Values 0 to 3 pass this check, so four drops fit in one burst before the
						// 2.5 s wait.
						if (cooldown <= 3)
						{
							if (!playdata.forbidingamaactions)
							{
								createcoin();
							
								countbonus();
					
								sound.Playcoin();
						
								pointtimeCD = Time.time;
								cooldown ++;
								
							}
						}
					}
				}
			}
		}
		
		// Setting this flag spawns one collectible object through Createobjet, not a ticket. The
		// flag is cleared in the same frame.
		if (createticket)
		{
			Createobjet();
			createticket = false;
		}
		
	}
	
	void createcoin()
	{
		GameObject inst2 = mypool.GetObjectForType("piece",false) ;
		// A reused pooled coin keeps whatever state it had, so its materials, rotation, layer and
		// name are set again here. The name must stay "piece" for ObjectPool.PoolObject to take
		// the coin back.
		inst2.GetComponent<MeshRenderer>().materials = piecemat;
		inst2.transform.position = new Vector3(cur.positioncurseur.x,hauteurlache,cur.positioncurseur.z);
		inst2.transform.eulerAngles = Vector3.zero;
		inst2.layer = 0;
		inst2.transform.name = "piece";
		inst2.transform.parent = Pieces;	
		playdata.mycoins --;
	}
	
	void countbonus()
	{
		int max;
		max = 5;
		
		nbrbonus  = Pack.Find("Tickets").childCount; 
		nbrobjet = Pack.Find("Objets").childCount; 
		float random;
		
		// The ticket chance drops by 2% for each ticket already under Pack/Tickets. With 2 present
		// it is 0.02 * 3 = 6%; with 5 or more, no ticket spawns.
		if (nbrbonus < max)
		{
			random = 0.02f * ( max - nbrbonus); 
			float luck;
			luck = Random.value;
			if (luck <= random)
			{
			
				createbonus();
			}
		}
		int max2;
		max2 = 2;
		// The collectible chance is 2% with no object under Pack/Objets, 1% with one, and none at
		// two or more.
		if (nbrobjet < max2)
		{
			random = 0.01f * ( max2 - nbrobjet);
			float luck;
			luck = Random.value;
			if (luck <= random)
			{
				
				Createobjet();
			}
		}
	}
	
	void createbonus()
	{
		// Picks a point inside the guideprice box on x and z, within its position plus or minus
		// half its scale.
		float randomx = Random.Range(guideprice.position.x - 0.5f*guideprice.localScale.x , guideprice.position.x + 0.5f*guideprice.localScale.x);
		float randomz = Random.Range(guideprice.position.z - 0.5f*guideprice.localScale.z , guideprice.position.z + 0.5f*guideprice.localScale.z);
		float random2;
		random2 = Random.value;
		string todrop;
		todrop = "nase";
		
		// The three ranges cover every value, so "nase" is always replaced. The odds are 50%
		// Ticket50, 35% Ticket100 and 15% Ticket250.
		if (random2 < 0.50f)
		{
			todrop = "Ticket50";
		}
		if (random2 >= 0.50f && random2 < 0.85f)
		{
			todrop = "Ticket100";
		}
		if (random2 >= 0.85f )
		{
			todrop = "Ticket250";
		}
		
		GameObject inst;	
		inst = mypool.GetObjectForType(todrop,false);
		
		inst.transform.position = new Vector3(randomx,0.7f,randomz);
		inst.transform.parent = Pack.Find("Tickets").transform;
		// Naming the ticket after its prefab lets ObjectPool.PoolObject put it back in the
		// matching list.
		inst.transform.name = todrop;
	}
	
	void Createobjet()
	{
		float randomx3 = Random.Range(guideprice.position.x - 0.5f*guideprice.localScale.x , guideprice.position.x + 0.5f*guideprice.localScale.x);
		float randomz3 = Random.Range(guideprice.position.z - 0.5f*guideprice.localScale.z , guideprice.position.z + 0.5f*guideprice.localScale.z);
		
		int random3;
		// Random.Range with ints excludes the upper bound, so every index of collectobj can be
		// picked and none past the end.
		random3 = Random.Range(0 , database.collectobj.Length);
			
		GameObject inst3;
				
		// Collectibles are instantiated, not taken from the pool; receptionbad destroys them by
		// tag instead of pooling them.
		inst3 = Instantiate(database.collectobj[random3], new Vector3(randomx3,0.7f,randomz3), transform.rotation) as GameObject;
		
		inst3.transform.parent = GameObject.Find("Objets").transform;
	}
}
