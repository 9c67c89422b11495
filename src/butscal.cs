/*
 * Sizes this sprite to one of nbrfenetres equal slots across the sibling "back" sprite and places
 * it at slot monindex, recomputing only when its width differs from the last width it set.
 */
using UnityEngine;

public class butscal : MonoBehaviour {

	public int nbrfenetres;
	public int monindex;
	public int decalagefenetres;


	private UISprite mysprite;
	private UISprite backdoor;
	private float mapositionx;

	private float larg;

	// Use this for initialization
	void Start () 
	{
	
		mysprite=GetComponent<UISprite>();

		backdoor=transform.parent.Find("back").GetComponent<UISprite>();

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(larg!=mysprite.width)
		{
			mysprite.width=backdoor.width/nbrfenetres-decalagefenetres;

			// Uses integer division: with nbrfenetres 3 and back width 300, indices 0, 1 and 2
			// land at -100, 0 and 100 before the 9.5 shift.
			mapositionx=backdoor.width/nbrfenetres*(monindex-(nbrfenetres-1)/2);

			transform.localPosition=new Vector3(mapositionx-9.5f,transform.localPosition.y,transform.localPosition.z);

			larg=mysprite.width;

		}

	}
}
