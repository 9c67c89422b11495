/*
 * Collects pickups that hit this object. Coin and XP pieces, tickets and collection objects are
 * recognised by name or tag, and each adds coins, XP, dollars or a collection count to the shared
 * player data, spawns a pooled label effect and plays a sound. Only coin and XP pieces feed the
 * combo counter. Update closes the combo when no piece arrives within variablecombo seconds, and a
 * count of 1 or more is handed to Comboactions. Collected pickups go back to the pool, except
 * collection objects, which are destroyed.
 */
using UnityEngine;

public class receptiongood : MonoBehaviour {

	public Newprizeeffect prizeeffect;
	public sound soundsystem;
	Playerdata pdata;

	float pointtime;
	bool comboencours;
	/// <summary>
	/// Seconds allowed between pieces before the combo closes.
	/// </summary>
	public float variablecombo;
	/// <summary>
	/// Reset to -1 when a combo closes, so the next chain's first piece brings it to 0, and only a
	/// second piece inside the window reaches 1 and triggers Comboactions.
	/// </summary>
	public int combo;

	GameObject Tempobjet;

	zonetemporair zonetemp;

	Vector3 positiontemp;

	int fxselect;
	Transform Fxtemp;

	Comboactions combact;

	ObjectPool mypool;
	#region MonoBehaviour implementation

	void Start () {
		pdata = transform.parent.parent.GetComponent<Playerdata>();

		zonetemp = GetComponent<zonetemporair>();

		combact = GetComponent<Comboactions>();

		Fxtemp = GameObject.Find("Fxtemp").transform;

		mypool = transform.parent.parent.GetComponent<ObjectPool>();
	}
	void Update () 
	{
		if(comboencours == true)
		{
			// Example: with variablecombo 1.5 and the last piece at 10.0, the combo closes on the
			// first frame after 11.5.
			if(Time.time > pointtime + variablecombo)
			{
				if(combo >= 1)
				{
					combact.index = combo;
					combact.start = true;
				}

				comboencours = false;
				combo = -1;
			}
		}
	}
	void OnCollisionEnter (Collision col)
	{
		if(col.gameObject.name == "piece")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectpiece();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "piececoin")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectcoin1();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "piecexp")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectxp();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "piececoin2")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectcoin2();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "piecexp2")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectxp2();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "piececoin3")
		{
			combo += 1;
			pointtime = Time.time;
			comboencours = true;
			
			Tempobjet = col.gameObject;
			
			Collectcoin3();

			soundsystem.Collectcoin();
		}
		if(col.gameObject.name == "Ticket50")
		{
			Tempobjet = col.gameObject;
			CollectTicket50();

			soundsystem.Collectticket();
		}
		if(col.gameObject.name == "Ticket100")
		{
			Tempobjet = col.gameObject;
			CollectTicket100();

			soundsystem.Collectticket();
		}
		if(col.gameObject.name == "Ticket250")
		{
			Tempobjet = col.gameObject;
			CollectTicket250();

			soundsystem.Collectticket();
		}
		// Collection objects leave the combo alone, and the prize effect coroutine starts only
		// when it is not already playing.
		if(col.gameObject.transform.tag == "Objetcollection")
		{
			Tempobjet = col.gameObject;
			CollectObjet();
			soundsystem.Collectprize();
			
			if(!prizeeffect.isplaying)
			{
				StartCoroutine(prizeeffect.Play());
			}
		}
	}

	void Collectpiece()
	{
		// Createeffect reads this stored position, so each Collect method sets it first.
		positiontemp = Tempobjet.transform.position;
		
		// fxselect indexes mypool.objectPrefabs, and each pickup type uses its own slot from 0 to
		// 8.
		fxselect = 0;
		Createeffect();
		zonetemp.cointocollect += 1;
		pdata.myxp += 1;
		
		mypool.PoolObject(Tempobjet);
	}
	void Collectcoin1()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 4;
		Createeffect();
		zonetemp.cointocollect += 3;
		pdata.myxp += 2;
		// Unlike Collectpiece, the variant pieces are renamed to piece before returning to the
		// pool.
		Tempobjet.transform.name = "piece";
		mypool.PoolObject(Tempobjet);
	}
	void Collectxp()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 5;
		Createeffect();
		pdata.myxp += 10;
		zonetemp.cointocollect += 1;
		Tempobjet.transform.name = "piece";
		mypool.PoolObject(Tempobjet);
	}
	void Collectcoin2()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 6;
		Createeffect();
		// Example: with bonuscoingold2 at 2, this adds 7 coins.
		zonetemp.cointocollect += 5 + pdata.bonuscoingold2; 
		pdata.myxp += 5;
		Tempobjet.transform.name = "piece";
		mypool.PoolObject(Tempobjet);
	}
	void Collectxp2()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 7;
		Createeffect();
		zonetemp.cointocollect += 1;
		pdata.myxp += 40;
		Tempobjet.transform.name = "piece";
		mypool.PoolObject(Tempobjet);
	}
	void Collectcoin3()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 8;
		Createeffect();
		zonetemp.cointocollect += 10 + pdata.bonuscoingold3;
		pdata.myxp += 10;
		Tempobjet.transform.name = "piece";
		mypool.PoolObject(Tempobjet);
	}

	void CollectTicket50()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 1;
		Createeffect();
		pdata.myxp += 5;
		pdata.mydollar += 50;
		mypool.PoolObject(Tempobjet);
	}
	void CollectTicket100()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 2;
		Createeffect();
		pdata.myxp += 10;
		// Example: with bonusticket100 at 3, this gives 100 + 15 = 115 dollars.
		pdata.mydollar += 100 + pdata.bonusticket100*5;
		mypool.PoolObject(Tempobjet);
	}
	void CollectTicket250()
	{
		positiontemp = Tempobjet.transform.position;
		fxselect = 3;
		Createeffect();
		pdata.myxp += 20;
		// Example: with bonusticket250 at 2, this gives 250 + 20 = 270 dollars.
		pdata.mydollar += 250 + pdata.bonusticket250*10;
		mypool.PoolObject(Tempobjet);
	}

	void Createeffect()
	{

		GameObject fx;
		// The prefab's name selects the pooled type, and the spawned effect is renamed to match
		// it.
		string prefabname = mypool.objectPrefabs[fxselect].name;
		fx = mypool.GetObjectForType(prefabname, false);
		fx.transform.parent = Fxtemp.transform;
		fx.transform.localScale = new Vector3(1,1,1);
		fx.transform.name = prefabname;
		
		labelfxcoin fxcoin;
		fxcoin = fx.GetComponent<labelfxcoin>();
		// Horizontal pixel offset of the pickup from the screen centre. For example, at screen x
		// 800 on a 1280-wide camera it is 800 - 640 = 160. pixelWidth/2 is integer division.
		fxcoin.milieureçu = Camera.main.WorldToScreenPoint(positiontemp).x - Camera.main.pixelWidth/2;
		fxcoin.start = true;
	}
	void CollectObjet()
	{
		int tempindex;
		tempindex = Tempobjet.transform.GetComponent<indexobjet>().index;
		
		// The index on the object's indexobjet component selects which counter in nbrcollectobj
		// goes up.
		pdata.nbrcollectobj[tempindex] = pdata.nbrcollectobj[tempindex] + 1;
		
		// Destroyed rather than pooled.
		UnityEngine.Object.Destroy(Tempobjet);
	}
	#endregion
}
