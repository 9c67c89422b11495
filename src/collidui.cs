/*
 * Mirrors the enabled state of this UIPanel onto its children. When the panel turns on, it enables
 * sprites and the indexobjcadre and indexobjet components, plus buttons, rotation tweens and
 * labels if isbigpanel is set. When the panel turns off, it disables those, every collider and
 * every UIPanel in the hierarchy. panelon records the state last applied, so each toggle is
 * handled once; Start always applies the off state.
 */
using UnityEngine;

public class collidui : MonoBehaviour {

	public bool disablecollider;

	private UIPanel monpanel;

	private bool panelon;

	public bool isbigpanel;

	// Use this for initialization
	void Start () 
	{
		monpanel=GetComponent<UIPanel>();

		disablecolliders();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Handles only changes against panelon, so the child loops run once per toggle and not
		// every frame.
		if(!monpanel.enabled && panelon)
		{
			disablecolliders();
		}

		if(monpanel.enabled && !panelon)
		{
			enablecolliders();
		}
	
	}

	private void enablecolliders()
	{
		// Colliders are re-enabled only when disablecollider is set; otherwise they stay disabled
		// from the last hide.
		Collider[] cols=monpanel.GetComponentsInChildren<Collider>();

		if(disablecollider)
		{
			foreach (Collider c1 in cols) 
			{
				c1.enabled=true;
			}
		}
		panelon=true;	

		//sprites
		UISprite[] si=monpanel.GetComponentsInChildren<UISprite>();
		foreach (UISprite s1 in si) 
		{
			s1.enabled=true;
		}

		//indexobjcadre
		indexobjcadre[] io=monpanel.GetComponentsInChildren<indexobjcadre>();
		foreach (indexobjcadre idx in io) 
		{
			idx.enabled=true;
		}
		
		//indexobjet
		indexobjet[] oi=monpanel.GetComponentsInChildren<indexobjet>();
		foreach (indexobjet oii in oi) 
		{
			oii.enabled=true;
		}

		if(isbigpanel)
		{
			UIButton[] ub=monpanel.GetComponentsInChildren<UIButton>();
			foreach (UIButton ubb in ub) 
			{
				ubb.enabled=true;
			}
			TweenRotation[] tr=monpanel.GetComponentsInChildren<TweenRotation>();
			foreach (TweenRotation trr in tr) 
			{
				trr.enabled=true;
			}
			UILabel[] uil=monpanel.GetComponentsInChildren<UILabel>();
			foreach (UILabel uill in uil) 
			{
				uill.enabled=true;
			}

		}
	}

	private void disablecolliders()
	{
		Collider[] cols=monpanel.GetComponentsInChildren<Collider>();

		//reset childs on false
		UIPanel[] pann=monpanel.GetComponentsInChildren<UIPanel>();
		foreach (UIPanel pannn in pann) 
		{
			pannn.enabled=false;
		}

		foreach (Collider c1 in cols) 
		{
			c1.enabled=false;
		}
		//sprites
		UISprite[] si=monpanel.GetComponentsInChildren<UISprite>();
		foreach (UISprite s1 in si) 
		{
			s1.enabled=false;
		}
		//indexobjcadre
		indexobjcadre[] io=monpanel.GetComponentsInChildren<indexobjcadre>();
		foreach (indexobjcadre idx in io) 
		{
			idx.enabled=false;
		}
		
		//indexobjet
		indexobjet[] oi=monpanel.GetComponentsInChildren<indexobjet>();
		foreach (indexobjet oii in oi) 
		{
			oii.enabled=false;
		}

		if(isbigpanel)
		{
			UIButton[] ub=monpanel.GetComponentsInChildren<UIButton>();
			foreach (UIButton ubb in ub) 
			{
				ubb.enabled=false;
			}
			TweenRotation[] tr=monpanel.GetComponentsInChildren<TweenRotation>();
			foreach (TweenRotation trr in tr) 
			{
				trr.enabled=false;
			}
			UILabel[] uil=monpanel.GetComponentsInChildren<UILabel>();
			foreach (UILabel uill in uil) 
			{
				uill.enabled=false;
			}
		}

		panelon=false;
	}

	/// <summary>
	/// Changes colliders only and leaves panelon untouched, so the next panel toggle handled in
	/// Update overrides it.
	/// </summary>
	public void Disablecolliders()
	{
		Collider[] cols=monpanel.GetComponentsInChildren<Collider>();
		foreach (Collider c1 in cols) 
		{
			c1.enabled=false;
		}
	}

	public void Enablecolliders()
	{
		Collider[] cols=monpanel.GetComponentsInChildren<Collider>();
		foreach (Collider c1 in cols) 
		{
			c1.enabled=true;
		}
	}
}
