using UnityEngine;

public class streetskinselect : MonoBehaviour {

    ceb select;
    changedeco changedec;

	// Use this for initialization
	void Start () {
        select = transform.Find("select").GetComponent<ceb>();
        changedec = GameObject.Find("deco").GetComponent<changedeco>();
	}
	
	// Update is called once per frame
	void Update () {

        if (select.push)
        {
            // Skin 1 is also the new-game default in savegame.
            changedec.skinselected = 1;
            changedec.change = true;
            // Cleared so each press applies only once.
            select.push = false;
        }

	}
}
