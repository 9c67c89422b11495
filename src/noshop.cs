/*
 * Toggles the mute flag on the shared sound component when the mute button is pushed, showing the
 * confirmation sprite by scaling it to one and hiding it by scaling it to zero.
 */
using UnityEngine;

public class noshop : MonoBehaviour {

   
    ceb Bmute;
    UISprite spriteconfirmmute;
    public sound soundsystem;

    // Use this for initialization
	void Start () {
        Bmute = transform.Find("mute").Find("mutesound").GetComponent<ceb>();
        spriteconfirmmute = transform.Find("mute").Find("muteactifsprite").GetComponent<UISprite>();

        spriteconfirmmute.transform.localScale = Vector3.zero;

        

	
	}
	
	// Update is called once per frame
	void Update () {

        if (Bmute.push && !soundsystem.mute)
        {
            spriteconfirmmute.transform.localScale = new Vector3(1, 1, 1);
            soundsystem.mute = true;
            // Clearing push here keeps the next check from undoing the toggle in the same frame.
            Bmute.push = false;
        }

        if (Bmute.push && soundsystem.mute)
        {
            spriteconfirmmute.transform.localScale = Vector3.zero;
            soundsystem.mute = false;
            Bmute.push = false;
        }



	
	}
}
