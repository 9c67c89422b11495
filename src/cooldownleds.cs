/*
 * Shows the Dropzone cooldown as up to four lit sprites, one more for each step of cooldown.
 */
using UnityEngine;

public class cooldownleds : MonoBehaviour {

	public Dropzone drope;


	UISprite sprite1;
	UISprite sprite2;
	UISprite sprite3;
	UISprite sprite4;

	void Start () {
		sprite1 = transform.Find("1").GetComponent<UISprite>();
		sprite2 = transform.Find("2").GetComponent<UISprite>();
		sprite3 = transform.Find("3").GetComponent<UISprite>();
		sprite4 = transform.Find("4").GetComponent<UISprite>();
	}
	

	void Update () {
		// Each sprite has its own threshold, so cooldown 2 lights sprites 1 and 2, 4 or more
		// lights all four, and 0 or less lights none.
		if(drope.cooldown >=1)
		{
			sprite1.enabled = true;
		}else
		{
			sprite1.enabled = false;
		}
		if(drope.cooldown >=2)
		{
			sprite2.enabled = true;
		}else
		{
			sprite2.enabled = false;
		}
		if(drope.cooldown >=3)
		{
			sprite3.enabled = true;
		}else
		{
			sprite3.enabled = false;
		}
		if(drope.cooldown >=4)
		{
			sprite4.enabled = true;
		}else
		{
			sprite4.enabled = false;
		}
	}
}
