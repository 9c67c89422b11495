/*
 * Keeps reusable inactive copies of one prefab. Start builds pooledAmount of them. GetPooledObject
 * returns the first destroyed slot, refilled with a new copy, or the first inactive copy. If there
 * is neither, it appends a new copy when willGrow is set and otherwise returns null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPoolScript : MonoBehaviour {
	
	public GameObject pooledObject;
	public List<GameObject> pooledObjects;
	public int pooledAmount = 20;
	public bool willGrow = true;

	void Start () {
		pooledObjects = new List<GameObject>();
		for(int i = 0; i < pooledAmount; ++i){
			GameObject obj = (GameObject) Instantiate(pooledObject);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}
	
	/// <summary>
	/// A returned copy stays inactive until the caller activates it, so repeated calls keep
	/// returning the same copy until then.
	/// </summary>
	public GameObject GetPooledObject(){
		for(int i = 0; i < pooledObjects.Count; ++i){
			if(pooledObjects[i] == null){
				GameObject obj = (GameObject) Instantiate(pooledObject);
				obj.SetActive(false);
				pooledObjects[i] = obj;
				return pooledObjects[i];
			}
			if(!pooledObjects[i].activeInHierarchy){
				return pooledObjects[i];
			}
			
		}
		if(willGrow){
			GameObject obj = (GameObject) Instantiate(pooledObject);
			pooledObjects.Add(obj);
			return obj;
		}
		return null;
	}

	

}
