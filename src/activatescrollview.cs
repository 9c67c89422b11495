using UnityEngine;

/// <summary>
/// Mirrors this panel's enabled state onto the child "Scroll" panel, acting only when the state
/// changes, so the scroll panel can be toggled independently between changes.
/// </summary>
public class activatescrollview : MonoBehaviour {

	#region MonoBehaviour implementation

	UIPanel mypanel;
	UIPanel srollpanel;
	bool panactive;
	void Start () {
		mypanel = GetComponent<UIPanel>();
		srollpanel = transform.Find("Scroll").GetComponent<UIPanel>();
	}
	void Update () 
	{
		if(mypanel.enabled == true)
		{
			if(panactive == false)
			{
				srollpanel.enabled = true;
				panactive = true;
			}
		}
		if(mypanel.enabled == false)
		{
			if(panactive == true)
			{
				srollpanel.enabled = false;		
				panactive = false;
			}
		}
	}

	#endregion
}
