using UnityEngine;

/// <summary>
/// Holds references to the coin and collectible prefabs; it has no logic of its own.
/// </summary>
public class coindatabase : MonoBehaviour {

	public GameObject piece;

	public GameObject[] collectobj;

	public GameObject[] collectskin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
