/*
 * Turns a randomly chosen plain piece under "Pack/Pieces" into a bonus piece. Setting start makes
 * Update run Lookingfor once. Lookingfor picks a plain piece inside the zone and starts Combo,
 * which flies a pooled "Particule" object to it and then renames the piece and swaps its materials
 * according to index. Start also reapplies bonus materials to pieces whose names already mark them
 * as bonus, using the same name-to-material pairs as Combo.
 */
using UnityEngine;
using System.Collections;

public class Comboactions : MonoBehaviour {

	private Transform pack;
	public bool start;
	/// <summary>
	/// Bonus kind passed to Combo, matched against 1 to 5; any other value leaves the piece
	/// unchanged.
	/// </summary>
	public int index;
	private ObjectPool objpool;
	private Vector3 posdepart;
	public Material[] bonus1mat;
	public Material[] bonus2mat;
	public Material[] bonus3mat;
	public Material[] bonus4mat;
	public Material[] bonus5mat;

	// Use this for initialization
	void Start () {
		// The pool is taken from the grandparent object, so this object must sit two levels below
		// it.
		objpool = transform.parent.parent.GetComponent(typeof(ObjectPool)) as ObjectPool;
		pack = GameObject.Find ("Pack").transform;
		posdepart= new Vector3(-1.014f,1.559f,-2.854f);
		Changespecialcointext();
	}
	
	// Update is called once per frame
	void Update () {
			if(start)
				{	Lookingfor();
					start=false;
				}
	}

	void Lookingfor()
	{	int alengthpack = pack.Find("Pieces").childCount;
		// Gives up when no child it may choose is a plain piece inside the zone, as the retries
		// below would never end.
		int aplain = 0;
		for(int i=1; i<alengthpack-1; i++)
		{	Transform apiece = pack.Find("Pieces").GetChild(i);
			if(apiece.name=="piece" && apiece.position.x>=-1.78f && apiece.position.x<=-0.23f && apiece.position.z<=0.8f)
				aplain++;
		}
		if(aplain==0)
			return;
		// Random.Range with ints excludes the upper bound, so with 10 children this yields 1 to 8,
		// skipping the first and last child just as the count above does.
		int arandompiece = UnityEngine.Random.Range(1,alengthpack-1);
		Transform thepiece = pack.Find("Pieces").GetChild(arandompiece);
		// A wrong name or position retries with a fresh random child, and the count above
		// guarantees at least one child matches.
		if(thepiece.transform.name=="piece")
			{	if(thepiece.transform.position.x>=-1.78f && thepiece.transform.position.x<=-0.23f && thepiece.transform.position.z<=0.8f)
				StartCoroutine(Combo(index,thepiece.transform));	
					else
						Lookingfor();
			}
				else
					Lookingfor();
	}
	
	public IEnumerator Combo(int op, Transform target)
	{	GameObject instance = objpool.GetObjectForType("Particule", false);
		instance.transform.position= posdepart;
		TweenPosition tp = instance.GetComponent(typeof(TweenPosition)) as TweenPosition;
		tp.ResetToBeginning();
		tp.from=posdepart;
		tp.to=target.position;
		tp.delay=1;
		tp.duration=2;
		tp.PlayForward();
		// The wait equals the tween delay plus duration, so the piece changes when the particle
		// arrives.
		yield return new WaitForSeconds(3);
		if(op ==1)
		{	target.transform.name="piececoin";
			target.GetComponent< MeshRenderer >().materials = bonus1mat;
		}
		if(op ==2)
		{	target.transform.name="piecexp";
			target.GetComponent< MeshRenderer >().materials = bonus2mat;
		}
		if(op ==3)
		{	target.transform.name="piececoin2";
			target.GetComponent< MeshRenderer >().materials = bonus3mat;
		}
		if(op ==4)
		{	target.transform.name="piecexp2";
			target.GetComponent< MeshRenderer >().materials = bonus4mat;
		}
		if(op ==5)
		{	target.transform.name="piececoin3";
			target.GetComponent< MeshRenderer >().materials = bonus5mat;
		}
		// The particle returns to the pool whatever op was.
		objpool.PoolObject(instance);
	}
	void Changespecialcointext()
	{	Transform thepack = pack.Find("Pieces").transform;
		int alengthpack = thepack.childCount;
		for(int i=0; i<alengthpack; i++)
		{	if(thepack.GetChild(i).transform.name=="piececoin")
			thepack.GetChild(i).GetComponent< MeshRenderer >().materials = bonus1mat;
			if(thepack.GetChild(i).transform.name=="piecexp")
			thepack.GetChild(i).GetComponent< MeshRenderer >().materials = bonus2mat;
			if(thepack.GetChild(i).transform.name=="piececoin2")
			thepack.GetChild(i).GetComponent< MeshRenderer >().materials = bonus3mat;
			if(thepack.GetChild(i).transform.name=="piecexp2")
			thepack.GetChild(i).GetComponent< MeshRenderer >().materials = bonus4mat;
			if(thepack.GetChild(i).transform.name=="piececoin3")
			thepack.GetChild(i).GetComponent< MeshRenderer >().materials = bonus5mat;
		}
	}
}
