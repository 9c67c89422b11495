/*
 * Keeps the child Scroll panel's enabled state in step with this panel's.
 */
using UnityEngine;

public class activatescrollview : MonoBehaviour {

	#region MonoBehaviour implementation

	UIPanel mypanel;
	UIPanel scrollpanel;
	/// <summary>
	/// Remembers the last applied state, so Scroll is written once per change and not every frame.
	/// </summary>
	bool panactive;
	void Start () {
		mypanel = GetComponent<UIPanel>();
		scrollpanel = transform.Find("Scroll").GetComponent<UIPanel>();
	}
	void Update () 
	{
		if(mypanel.enabled == true)
		{
			if(panactive == false)
			{
				scrollpanel.enabled = true;
				panactive = true;
			}
		}
		if(mypanel.enabled == false)
		{
			if(panactive == true)
			{
				scrollpanel.enabled = false;		
				panactive = false;
			}
		}
	}

	#endregion
}
