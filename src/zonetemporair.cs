/*
 * Collects coins in a zone. Update drops pooled pieces at pointdepose under racinepiece, at most
 * one per second, until their count matches cointocollect. Setting recuperation returns all of
 * them to the pool and credits cointocollect to the player data two levels up the hierarchy.
 */
using UnityEngine;

public class zonetemporair : MonoBehaviour {

    public int cointocollect;
    public int ticket50, ticket100, ticket250;
    Playerdata pdata;
    public ObjectPool mypool;

    Transform pointdepose, racinepiece;

    int limitetickets, limitepieces;

    public bool recuperation;
    float pointtime;

	// Use this for initialization
	void Start () {
	
         pdata = transform.parent.parent.GetComponent<Playerdata>();
         pointdepose = transform.Find("pointdepose").transform;
         racinepiece = transform.Find("racinepiece").transform;


	}
	
	// Update is called once per frame
	void Update () {
	
        //Are we free to create a new piece ?
        if (cointocollect > racinepiece.childCount && cointocollect < 7 && Time.time > pointtime + 1) {

            Createpiece();
        }
       
       if(recuperation){
           Collect();
           
           recuperation = false;
       }
                 
	}

    void Createpiece() {

        GameObject p = mypool.GetObjectForType("piece", false);
        p.transform.position = pointdepose.position;
        p.transform.rotation = pointdepose.rotation;
        p.transform.parent = racinepiece;
        p.transform.name = "piece";
        // Layer 9 is set when a piece spawns and reset to 0 in Collect before the piece is pooled.
        p.layer = 9;
        pointtime = Time.time;
    }

    void Collect() {

        int num = racinepiece.childCount;

        // The count is read before the loop and child 0 is read on each pass, so the loop runs
        // once per piece present at the start.
        for (int i = 0; i < num; i++) {
            racinepiece.GetChild(0).gameObject.layer = 0;
            mypool.PoolObject(racinepiece.GetChild(0).gameObject);
        }

        // The credit is cointocollect, not the number of pieces shown. With 10 to collect, the
        // limit of under 7 spawns no pieces, yet 10 coins are still added.
        pdata.mycoins = pdata.mycoins + cointocollect;
        cointocollect = 0;
   
    }

}
