/*
 * Scrolls the textures of three scene materials upward over time so the surfaces appear to move.
 */
using UnityEngine;

public class movetextureplateau : MonoBehaviour {

	Material[] mat;
	Material matplateau;
	Material tableplatine;
	Material poussoir;
	void Start () {
		// Reading materials returns per-renderer instances, and indexes 1 and 2 pick a single slot
		// on each mesh.
		mat = GameObject.Find("Plateau").GetComponent<MeshRenderer>().materials;
		matplateau = mat[1];

		mat = GameObject.Find("Poussoir").GetComponent<MeshRenderer>().materials;
		poussoir = mat[2];

		tableplatine = GameObject.Find("Tableplatine").GetComponent<MeshRenderer>().material;
	}


	void Update () {

		// The offset grows by 0.05 per second, so the texture shifts a full height every 20
		// seconds.
		matplateau.mainTextureOffset = new Vector2(matplateau.mainTextureOffset.x, matplateau.mainTextureOffset.y + (0.05f) * Time.deltaTime);
		poussoir.mainTextureOffset = new Vector2(poussoir.mainTextureOffset.x, poussoir.mainTextureOffset.y + (0.05f) * Time.deltaTime);
		tableplatine.mainTextureOffset = new Vector2(tableplatine.mainTextureOffset.x, tableplatine.mainTextureOffset.y + (0.05f) * Time.deltaTime);
	}
}
