/*
 * Applies one of six skins: materials for the "Proto" machine parts, the decoration prefab under
 * this object, and coin materials. The coin materials go to Dropzone, to every child named "piece"
 * in "Pieces" and "ObjectPool", and to the piece template. Setting change runs Changeskin in the
 * next Update and clears the flag; chargerpremierskin makes Start request skin 1. skinselected
 * indexes both the material arrays and prefabdeco, so the two must line up.
 */
using UnityEngine;

public class changedeco : MonoBehaviour 
{


	//external protos
	public Dropzone dropz;
	public GameObject piece;

	public bool chargerpremierskin;
	public bool change;
	public int skinselected;

	public GameObject[] prefabdeco;

	/// <summary>
	/// Changeskin reads entries 0–4 and 6–16 of the chosen array (coin materials at 12–14), so each
	/// skin array needs at least 17 entries.
	/// </summary>
	public Material[] Matchangementskin;
	public Material[] Mat_boat;
	public Material[] Mat_Street;
	public Material[] Mat_Cook;
	public Material[] Mat_DJ;
	public Material[] Mat_Garden;
	public Material[] Mat_Space;

	//internal protos
	private MeshRenderer MRbordg;
	private MeshRenderer MRbordd;
	private MeshRenderer MRpoussoir;
	private MeshRenderer MRplateau;
	private MeshRenderer MRdessous;
	private MeshRenderer MRreception;

	private MeshRenderer devant1;
	private MeshRenderer devant2;
	private MeshRenderer devant3;



	//racinedeco
	private Transform Racinedeco;
	private Transform Proto;
	private Transform pieces;
	private Transform objpool;


	// Use this for initialization
	void Start () 
	{
		Racinedeco=transform;
		pieces=GameObject.Find("Pieces").transform;
		Proto=GameObject.Find("Proto").transform;
		objpool=GameObject.Find("ObjectPool").transform;

		//get mesh renderers

		MRbordg=Proto.Find("Bordg").GetComponent<MeshRenderer>();
		MRbordd=Proto.Find("Bordd").GetComponent<MeshRenderer>();
		MRpoussoir=Proto.Find("Poussoir").GetComponent<MeshRenderer>();
		MRplateau=Proto.Find("Plateau").GetComponent<MeshRenderer>();
		MRdessous=Proto.Find("Dessous").GetComponent<MeshRenderer>();
		MRreception=Proto.Find("Reception").GetComponent<MeshRenderer>();
		
		devant1=Proto.Find("devant1").GetComponent<MeshRenderer>();
		devant2=Proto.Find("devant2").GetComponent<MeshRenderer>();
		devant3=Proto.Find("devant3").GetComponent<MeshRenderer>();

		if(chargerpremierskin)
		{
			skinselected=1;
			change=true;
		}

	}

	// Update is called once per frame
	void Update () 
	{
		if(change)
		{

			Changeskin();
			change=false;

		}

	
	}

	private void Changeskin()
	{
		// A value outside 0–5 leaves whichever array was chosen before in place.
		if(skinselected==0){Matchangementskin=Mat_boat;}
		if(skinselected==1){Matchangementskin=Mat_Street;}
		
		if(skinselected==2){Matchangementskin=Mat_Cook;}
		if(skinselected==3){Matchangementskin=Mat_DJ;}
		if(skinselected==4){Matchangementskin=Mat_Garden;}
		if(skinselected==5){Matchangementskin=Mat_Space;}


		// The slot order in each array follows the mesh's submeshes; the pusher uses entry 2 for
		// its first two slots.
		MRbordg.materials=new Material[] {Matchangementskin[0],Matchangementskin[1]};
		MRbordd.materials=new Material[] {Matchangementskin[0],Matchangementskin[1]};
		MRpoussoir.materials=new Material[] {Matchangementskin[2],Matchangementskin[2],Matchangementskin[3],Matchangementskin[4]};
		MRplateau.materials=new Material[] {Matchangementskin[6],Matchangementskin[7],Matchangementskin[8]};
		MRdessous.materials=new Material[] {Matchangementskin[9],Matchangementskin[10]};
		MRreception.material=Matchangementskin[11];


		devant3.material=Matchangementskin[15];
		devant1.material=Matchangementskin[16];
		devant2.material=Matchangementskin[16];


		//remplace les objets
		if(Racinedeco.childCount>0)
		{
			Destroy(Racinedeco.GetChild(0).gameObject);
		}
		// Setting transform.parent keeps world position, so the new deco stays at the world origin
		// with this object's rotation.
		GameObject newdeco=Instantiate(prefabdeco[skinselected],Vector3.zero,transform.rotation) as GameObject;
		newdeco.transform.parent=Racinedeco;


		//change les pieces rouge
		dropz.piecemat=new Material[] {Matchangementskin[12],Matchangementskin[13],Matchangementskin[14]};

		MeshRenderer piecemr;

		// Here the MeshRenderer is fetched before the name check, so each child of Pieces needs
		// one; the pool loop below checks the name first.
		int tot=pieces.childCount;
		for (var i = 0;i<tot ; i++) 
		{
			
			piecemr=pieces.GetChild(i).GetComponent<MeshRenderer>();
			if(piecemr.transform.name=="piece")
			{
				piecemr.materials=new Material[] {Matchangementskin[12],Matchangementskin[13],Matchangementskin[14]};
			}
		}

		tot=objpool.childCount;
		for (var i = 0; i < tot; i++) 
		{
			if(objpool.GetChild(i).transform.name=="piece")
			{
					piecemr=objpool.GetChild(i).GetComponent<MeshRenderer>();
					piecemr.materials=new Material[] {Matchangementskin[12],Matchangementskin[13],Matchangementskin[14]};

			}
		}


		// The piece template itself also gets the three coin materials.
		piece.GetComponent<MeshRenderer>().materials=new Material[] {Matchangementskin[12],Matchangementskin[13],Matchangementskin[14]};
		
	}
	
}
