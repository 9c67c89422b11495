/*
 * Swaps a coin's materials according to its GameObject name, so renaming the object changes its
 * look. A bonus name loads its matching material array once, and coinspe then blocks repeats until
 * the name goes back to piece. The piece name loads entries 12 to 14 of Matchangementskin from the
 * deco object's changedeco.
 */
using UnityEngine;

public class piecemeshrenderer : MonoBehaviour {


	MeshRenderer myrenderer;
	public Material[] bonuscoin;
	public Material[] bonusxp;

	public Material[] bonuscoin2;
	public Material[] bonusxp2;
	public Material[] bonuscoin3;

	public GameObject pieceprefab;

	bool coinspe;


	void Start () {
		myrenderer = GetComponent<MeshRenderer>();
	}

	void Update () {

		if(transform.name == "piece" && coinspe)
		{
			// This branch only runs after a bonus look was applied, because coinspe starts false.
			changedeco change = GameObject.Find("deco").GetComponent<changedeco>();
			myrenderer.materials = new Material[]{change.Matchangementskin[12],change.Matchangementskin[13],change.Matchangementskin[14]};
			coinspe = false;
		}
		if(transform.name == "piececoin" && !coinspe)
		{
			myrenderer.materials = bonuscoin;
			coinspe = true;
		}
		if(transform.name == "piecexp" && !coinspe)
		{
			myrenderer.materials = bonusxp;
			coinspe = true;
		}
		if(transform.name == "piececoin2" && !coinspe)
		{
			myrenderer.materials = bonuscoin2;
			coinspe = true;
		}
		if(transform.name == "piecexp2" && !coinspe)
		{
			myrenderer.materials = bonusxp2;
			coinspe = true;
		}
		if(transform.name == "piececoin3" && !coinspe)
		{
			myrenderer.materials = bonuscoin3;
			coinspe = true;
		}
	}
}
