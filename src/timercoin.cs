/*
 * Refills coins one at a time while they are below the maximum, and shows the coin count, the
 * countdown and the dollar total.
 */
using UnityEngine;

public class timercoin : MonoBehaviour {

    public Playerdata playdata;

    UILabel Lminmax, Ltime, Lgold;

    bool timerenable;
    float pointtime;


	// Use this for initialization
	void Start () {

        Lminmax = transform.Find("minmax").GetComponent<UILabel>();
        Ltime = transform.Find("time").GetComponent<UILabel>();
        Lgold = transform.Find("gold").GetComponent<UILabel>();

	}
	
	// Update is called once per frame
	void Update () {
	
        // A timer starts whenever coins fall under the maximum. After secondfornextcoin seconds it
        // adds one coin and stops, then restarts on the next frame if coins are still below the
        // maximum.
        if (playdata.mymaximumcoin > playdata.mycoins && !timerenable) {

            pointtime = Time.time;
            timerenable = true;
        }


        if (timerenable && Time.time > pointtime + playdata.secondfornextcoin) {

            playdata.mycoins = playdata.mycoins + 1;
            timerenable = false;

        }
        Lminmax.text = playdata.mycoins + "/" + playdata.mymaximumcoin;

        if (timerenable) {
            // Remaining seconds are truncated and placed after "0:". With 60 seconds and 12.5
            // elapsed, the label shows "0:47".
            Ltime.text = "0:" + (int)(playdata.secondfornextcoin - (Time.time - pointtime));
        }
        else {
            Ltime.text = string.Empty;
        }

        Lgold.text = playdata.mydollar + "$";
           



	}
}
