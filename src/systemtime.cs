using UnityEngine;
using System;

public class systemtime : MonoBehaviour {

    public int day;
    public int heures;
    public int minutes;
    public int secondes;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Refreshed every frame from the local clock. day is the day of the year and restarts at 1
        // each new year.
        day = System.DateTime.Now.DayOfYear;
        heures = System.DateTime.Now.Hour;
        minutes = System.DateTime.Now.Minute;
        secondes = System.DateTime.Now.Second;

	}
}
