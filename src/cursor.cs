using UnityEngine;

public class cursor : MonoBehaviour {
		
	private Ray rayon;
	private Camera cam;
	public Vector3 positioncurseur;
	public GameObject objetvise;
	private RaycastHit pointsouris;

	// Use this for initialization
	void Start () {
			cam = Camera.main;
		}
	
	// Update is called once per frame
	void Update () {
			rayon = cam.ScreenPointToRay(Input.mousePosition);
			// On a miss, objetvise and positioncurseur keep the last hit.
			if(Physics.Raycast(rayon, out pointsouris))
				{	objetvise = pointsouris.collider.gameObject;
					positioncurseur=pointsouris.point;
						}
		}
}
