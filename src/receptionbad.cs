/*
 * Handles objects that collide with this object. It returns coins and tickets to the ObjectPool
 * two levels up so they can be reused. Objects tagged as collectibles are destroyed instead, since
 * Dropzone instantiates them rather than taking them from the pool.
 */
using UnityEngine;

public class receptionbad : MonoBehaviour {
	
	public bool camarche;
	
	private ObjectPool mypool;
	
	// Use this for initialization
	void Start () {
		
		mypool = transform.parent.parent.GetComponent<ObjectPool>();
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter( Collision col )
	{
		if (col.gameObject.name == "piece")
		{
			// The object's name already equals its prefab name, so PoolObject can file it
			// directly.
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "Ticket50")
		{
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "Ticket100")
		{
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "Ticket250")
		{
			mypool.PoolObject(col.gameObject);
		}

		// Coin variants are renamed to "piece" before pooling. PoolObject then files them under
		// the "piece" prefab, where Dropzone.createcoin takes coins from.
		if (col.gameObject.name == "piececoin")
		{
			
			col.gameObject.transform.name = "piece";
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "piecexp")
		{
			col.gameObject.transform.name = "piece";
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "piececoin2")
		{
			col.gameObject.transform.name = "piece";
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "piecexp2")
		{
			col.gameObject.transform.name = "piece";
			mypool.PoolObject(col.gameObject);
		}
		if (col.gameObject.name == "piececoin3")
		{
			col.gameObject.transform.name = "piece";
			mypool.PoolObject(col.gameObject);
		}
		// The tag is checked separately from the names, so an object is destroyed here only if it
		// carries this tag.
		if (col.gameObject.transform.tag == "Objetcollection")
		{
			Destroy(col.gameObject);
		}
	}
}
