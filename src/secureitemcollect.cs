using UnityEngine;

public class secureitemcollect : MonoBehaviour {

	// Use this for initialization
    void Start()
    {


	}
	
	// Update is called once per frame
    void Update()
    {

        // Removes anything that has fallen below y = -4 so it does not pile up.
        if (transform.position.y <= -4)
        {

            Destroy(transform.gameObject);


        }





    }
}
