/*
 * Shows a message with a typewriter effect and hides it about three seconds later. startinfo
 * restarts the effect and the timer, Update clears the label once the delay passes, and the test
 * flag shows a sample message.
 */
using UnityEngine;

public class infolabel : MonoBehaviour {

  

    UILabel mylabel;

    TypewriterEffect TW;

    public bool test;

    TweenAlpha myalpha;

    public bool call;
    float pointtime;

	void Start () {

        mylabel = GetComponent<UILabel>();
        TW = GetComponent<TypewriterEffect>();
        mylabel.enabled = false ;

	}
	
	// Update is called once per frame
	void Update () {

        if (test)
        {

            startinfo("you need five more coins");
            test = false;

        }

        // This keeps running every frame after the delay, so a label that is already hidden is
        // cleared again each frame.
        if (Time.time >= pointtime +3)
        {
            mylabel.enabled = false;
            mylabel.text = string.Empty;
        }
	
	}

    public void startinfo(string texte) {
       
       pointtime  = Time.time;
        mylabel.text = string.Empty;
        mylabel.enabled = false;
        TW.enabled = false;
        TW.ResetToBeginning();
        mylabel.text = texte;
        TW.enabled = true;
        mylabel.enabled = true;
        
    }

    public void Effettermine() {

        call = true;
        TW.enabled = false;


    }

}
