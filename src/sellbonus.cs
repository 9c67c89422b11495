/*
 * Watches one button per collected item. When button i is pushed and at least one item i is held,
 * it passes i to the confirmation panel and starts it. The push is cleared either way, and item i
 * is read at the same index, so listeceb must not be longer than nbrcollectobj.
 */
using UnityEngine;

public class sellbonus : MonoBehaviour {

    public Playerdata playdata;
    public ceb[] listeceb;

    public confirmationpanel confpanel;

	// Use this for initialization
    void Start()
    {


	}

    // Update is called once per frame
    void Update()
    {


        for (int i = 0; i < listeceb.Length; i++)
        {

            if (listeceb[i].push)
            {
                if (playdata.nbrcollectobj[i] >= 1)
                {
                    confpanel.index = i;
                    confpanel.start = true;
                }
                listeceb[i].push = false;
            }

        }



    }

}
