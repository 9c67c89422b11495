/*
 * Saves and restores the game through PlayerPrefs and the PlayerPrefsX array helpers. Start
 * freezes time, then either rebuilds the scene from stored keys in Loadfile or wipes storage and
 * lays out the starting pack in Initsave. savefile writes player stats, the time in minutes, and
 * the position, rotation and kind of each child under Pieces, Objets and Tickets, then sets the
 * time scale back to 1. It runs on Home, Escape or Menu, every 150 frames, on quit, and on pause
 * once allready is set. Each key written in savefile must match the one read in Loadfile.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

public class savegame : MonoBehaviour {

    public P1Calculs p1calc;
    public GameObject piece;

    Playerdata playdata;

    /// <summary>
    /// These are the child containers under the scene object "Pack"; their children are what gets
    /// saved and restored.
    /// </summary>
    Transform Pieces, Tickets, Objets;

    string[] piecesnames;
    Vector3[] positionpieces, positiontickets, positionobjets;
    Quaternion[] rotationpieces, rotationtickets,rotationobjets;
    int[] tickettype,indexobjets;



    coindatabase database;
    public changedeco deco;
    ObjectPool mypool;

    public bool allready;
    public bool deleteall;


    /// <summary>
    /// Starting layout used by Chargerstartpack. rotationdeparttickets and ticketstypedepart are
    /// read at the same index as positiondeparttickets, so each needs at least as many entries.
    /// </summary>
    public Vector3[] positionpiecesdepart;
    public Vector3[] positiondeparttickets;
    public Quaternion[] rotationdeparttickets;
    public int[] ticketstypedepart; 

    public int totalminutes;
	int frames;
    // Use this for initialization
    void Start() {

        playdata = GetComponent<Playerdata>();

        Transform mypack = GameObject.Find("Pack").transform;
        Pieces = mypack.Find("Pieces").transform;
        Tickets = mypack.Find("Tickets").transform;
        Objets = mypack.Find("Objets").transform;

        database = GetComponent<coindatabase>();
        mypool = GetComponent<ObjectPool>();

        // Time stays frozen until savefile or Loadfile sets the time scale back to 1.
        Time.timeScale = 0;

        // deleteall forces a fresh start even when a save exists.
        if (PlayerPrefs.GetInt("savefilpresent") == 1 && !deleteall) {

            Loadfile();

        } else {

     

            Initsave();

        }

        // This flag is written after Initsave, whose DeleteAll would otherwise erase it.
        PlayerPrefs.SetInt("savefilpresent",1);

    }

    // Update is called once per frame
    void Update() {

        if (Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Escape) ||  Input.GetKeyDown(KeyCode.Menu))
        {
            savefile();
        }

		// At 60 frames per second, 150 frames is an automatic save about every 2.5 seconds.
		frames ++;
		if(frames>=150){
			savefile();
			frames=0;
		}

    }

    void OnApplicationQuit() {
        savefile();

    }


    /// <summary>
    /// allready is set only at the end of Loadfile and Initsave, so a pause saves nothing before
    /// the scene is built.
    /// </summary>
    void OnApplicationPause() {

        if (allready) {
            savefile();
        }

    }


    public void savefile() {


        PlayerPrefs.SetInt("mycoin", playdata.mycoins);
        PlayerPrefs.SetInt("mydollar", playdata.mydollar);
        
        PlayerPrefsX.SetIntArray("nbrcollobjets", playdata.nbrcollectobj);
        PlayerPrefsX.SetBoolArray("boolskins",playdata.boolscollectskin);

        PlayerPrefs.SetInt("skinselected", deco.skinselected);

        PlayerPrefs.SetInt("mylevel", playdata.mylevel);
        PlayerPrefs.SetInt("myxp", playdata.myxp);
        PlayerPrefs.SetInt("mymaximumcoin", playdata.mymaximumcoin);

        // Minutes since 1 January of year 1, in local time, so the count does not restart at New
        // Year.
        totalminutes = (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMinute);
        PlayerPrefs.SetInt("totalminute", totalminutes);

        // Children are read by the same index into all three arrays, so entry i of each describes
        // the same piece.
        int nbrpiece = Pieces.childCount;
        positionpieces = new Vector3[nbrpiece];
        rotationpieces = new Quaternion[nbrpiece];
        piecesnames = new string[nbrpiece];

        for (int i = 0; i < nbrpiece; i++) {

            positionpieces[i] = Pieces.GetChild(i).transform.position;
            rotationpieces[i] = Pieces.GetChild(i).transform.rotation;
            piecesnames[i] = Pieces.GetChild(i).transform.name;

        }

        PlayerPrefsX.SetVector3Array("positionpieces", positionpieces);
        PlayerPrefsX.SetQuaternionArray("rotationpieces", rotationpieces);
        PlayerPrefsX.SetStringArray("namepieces", piecesnames);


        int nbrobjets = Objets.childCount;
        positionobjets = new Vector3[nbrobjets];
        rotationobjets = new Quaternion[nbrobjets];
        indexobjets= new int[nbrobjets];


        for (int i = 0; i < nbrobjets; i++) {

            positionobjets[i] = Objets.GetChild(i).transform.position;
            rotationobjets[i] = Objets.GetChild(i).transform.rotation;
            indexobjets[i] = Objets.GetChild(i).GetComponent<indexobjet>().index;
        
        }
        PlayerPrefsX.SetVector3Array("positionobjets", positionobjets);
        PlayerPrefsX.SetQuaternionArray("rotationobjets", rotationobjets);
        PlayerPrefsX.SetIntArray("indexobjets", indexobjets);



        int nbrtickets = Tickets.childCount;
        positiontickets = new Vector3[nbrtickets];
        rotationtickets = new Quaternion[nbrtickets];
        tickettype = new int[nbrtickets];


        for (int i = 0; i < nbrtickets; i++) {

            positiontickets[i] = Tickets.GetChild(i).transform.position;
            rotationtickets[i] = Tickets.GetChild(i).transform.rotation;
            // A child with any other name keeps the array's default 0, the same code as Ticket50.
            if (Tickets.GetChild(i).transform.name == "Ticket50") { tickettype[i] = 0; }
            if (Tickets.GetChild(i).transform.name == "Ticket100") { tickettype[i] = 1; }
            if (Tickets.GetChild(i).transform.name == "Ticket250") { tickettype[i] = 2; } 

        }

        PlayerPrefsX.SetVector3Array("positiontickets", positiontickets);
        PlayerPrefsX.SetQuaternionArray("rotationtickets", rotationtickets);
        PlayerPrefsX.SetIntArray("tickettype", tickettype);

        PlayerPrefs.SetInt("p1-choice1",p1calc.choice1);
        PlayerPrefs.SetInt ("p1-choice2" , p1calc.choice2);
        PlayerPrefs.SetInt("p1-choice3",p1calc.choice3);

        PlayerPrefs.Save();

        // This ends the freeze set in Start.
        Time.timeScale = 1;

    }


    void Loadfile() {


        playdata.boolscollectskin = PlayerPrefsX.GetBoolArray("boolskins");
        playdata.nbrcollectobj = PlayerPrefsX.GetIntArray("nbrcollobjets");

        playdata.myxp = PlayerPrefs.GetInt("myxp");
        playdata.mylevel = PlayerPrefs.GetInt("mylevel");
        playdata.mydollar = PlayerPrefs.GetInt("mydollar");

        int lastdayminute = PlayerPrefs.GetInt("totalminute");
        int maxballphysics = PlayerPrefs.GetInt("mymaximumcoin");
        playdata.mymaximumcoin = maxballphysics;


        totalminutes = (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMinute);
        // Elapsed minutes are divided by ten with integer division, then bonusspawntimeoffline is
        // subtracted. For example, 125 minutes away gives 12 minus that value.
        int offlinebonus = Mathf.FloorToInt((totalminutes - lastdayminute) / 10 - playdata.bonusspawntimeoffline);



        playdata.mycoins = PlayerPrefs.GetInt("mycoin");
        // The bonus applies only when the stored coins are below the maximum, and the sum is
        // capped. With a maximum of 25, 20 stored coins and a bonus of 12, the result is 32, cut
        // to 25. Stored coins at or above the maximum are kept as they are.
        if (playdata.mymaximumcoin > PlayerPrefs.GetInt("mycoin")) {
            playdata.mycoins = PlayerPrefs.GetInt("mycoin") + offlinebonus;
            if (playdata.mycoins > playdata.mymaximumcoin) {
                playdata.mycoins = playdata.mymaximumcoin;
            }
        }

        deco.skinselected = PlayerPrefs.GetInt("skinselected");
        deco.change = true;
        

        positionpieces = PlayerPrefsX.GetVector3Array("positionpieces");
        rotationpieces = PlayerPrefsX.GetQuaternionArray("rotationpieces");
        piecesnames = PlayerPrefsX.GetStringArray("namepieces");
        for (int i = 0; i < positionpieces.Length; i++) {

            // Each piece comes from the pool and is re-parented under Pieces so that the next save
            // finds it again.
            GameObject p = mypool.GetObjectForType("piece", false);
            p.transform.position = positionpieces[i];
            p.transform.rotation = rotationpieces[i];
            p.transform.parent = Pieces;
            p.transform.name = piecesnames[i];

        }

        positiontickets = PlayerPrefsX.GetVector3Array("positiontickets");
        rotationtickets = PlayerPrefsX.GetQuaternionArray("rotationtickets");

        tickettype = PlayerPrefsX.GetIntArray("tickettype");

        // The stored type code picks both the pool key and the object name, mirroring the
        // name-to-code mapping in savefile.
        for (int i = 0; i < tickettype.Length; i++) {
            GameObject t;
            string mystr = "nase";
            if (tickettype[i] == 0) mystr = "Ticket50";
            if (tickettype[i] == 1) mystr = "Ticket100";
            if (tickettype[i] == 2) mystr = "Ticket250";
            t = mypool.GetObjectForType(mystr, false);

            t.transform.position = positiontickets[i];

            t.transform.rotation = rotationtickets[i];
            t.transform.parent = Tickets;

            t.transform.position = positiontickets[i];

            if (tickettype[i] == 0) t.transform.name = "Ticket50";
            if (tickettype[i] == 1) t.transform.name = "Ticket100";
            if (tickettype[i] == 2) t.transform.name = "Ticket250";

           }

        positionobjets = PlayerPrefsX.GetVector3Array("positionobjets");
        rotationobjets = PlayerPrefsX.GetQuaternionArray("rotationobjets");
        indexobjets = PlayerPrefsX.GetIntArray("indexobjets");

        for (int i = 0; i < positionobjets.Length; i++) {

            // Objets are instantiated from the database prefab at the stored index instead of
            // being taken from the pool.
            GameObject objet = Instantiate(database.collectobj[indexobjets[i]], positionobjets[i], rotationobjets[i]) as GameObject;
            objet.transform.parent = Objets;


        }

        transform.Find("Receptions").Find("Goodrec").GetComponent<Comboactions>().enabled = true;

        p1calc.choice1 = PlayerPrefs.GetInt("p1-choice1");
        p1calc.choice2 = PlayerPrefs.GetInt("p1-choice2");
        p1calc.choice3 = PlayerPrefs.GetInt("p1-choice3");

        p1calc.loadgame = true;
        Time.timeScale = 1;
        transform.GetComponent<Playerdata>().enabled = true;
        allready = true;

    }

    void Initsave() {

        // This erases every PlayerPrefs key, so all later reads fall back to defaults until the
        // next save.
        PlayerPrefs.DeleteAll();

        // The starting coins, 25, also set the starting maximum.
        playdata.mycoins = 25;
        playdata.mymaximumcoin = 25;
        playdata.myxp = 0;
        playdata.mylevel = 0;
        deco.skinselected = 1;
        deco.change = true;

        Chargerstartpack();

        transform.Find("Receptions").Find("Goodrec").GetComponent<Comboactions>().enabled = true;
        p1calc.gameinit = true;
        
        allready = true;


    }


    /// <summary>
    /// Places the starting pieces and tickets from the public start arrays. Pieces get a position
    /// but no rotation and are all named "piece".
    /// </summary>
    void Chargerstartpack() {


        for (int i = 0; i < positionpiecesdepart.Length; i++) {

            GameObject p = mypool.GetObjectForType("piece", false);
            p.transform.position = positionpiecesdepart[i];
            p.transform.parent = Pieces;
            p.transform.name = "piece";

        }

        for (int i = 0; i < positiondeparttickets.Length; i++) {

            GameObject t;
            string mystr = "nase";
            if (ticketstypedepart[i] == 0) mystr = "Ticket50";
            if (ticketstypedepart[i] == 1) mystr = "Ticket100";
            if (ticketstypedepart[i] == 2) mystr = "Ticket250";
            t = mypool.GetObjectForType(mystr, false);

            t.transform.position = positiondeparttickets[i];
            t.transform.rotation = rotationdeparttickets[i];
            t.transform.parent = Tickets;

            t.transform.parent = Tickets;
            // Saving here also sets the time scale back to 1, so the freeze from Start ends once
            // the first starting ticket is placed.
            savefile();
        }


    }

}
