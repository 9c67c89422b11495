/*
 * Sets mat[1] at start when lighton is true, and while clignote is true swaps the renderer between
 * mat[0] and mat[1] every 1.5 seconds, starting with mat[0].
 */
using UnityEngine;

public class boutomsspace : MonoBehaviour {
		public bool clignote;
		public bool lighton;
		public Material[] mat;
		private MeshRenderer mymesh;
		private float pointtime;
		private bool ison;
		private bool isoff;

	// Use this for initialization
	void Start () {
				mymesh = GetComponent(typeof(MeshRenderer)) as MeshRenderer;
				if (lighton)
						mymesh.material = mat [1];
				pointtime = Time.time;
				isoff = true;
		}
	
	// Update is called once per frame
	void Update () {
		if (clignote)
			{	if(isoff && Time.time >= pointtime+1.5f)
					{	mymesh.material=mat[0];
						ison=true;
						isoff=false;
						pointtime=Time.time;
					}
				// Each switch resets pointtime, so this check cannot fire in the same frame as the
				// one above.
				if(ison && Time.time >= pointtime+1.5f)
					{	mymesh.material=mat[1];
						isoff=true;
						ison=false;
						pointtime=Time.time;
					}

			}
	}
}
