/*
 * Keeps reusable GameObjects for each prefab, matched by name. Start fills one list per prefab
 * with inactive copies under a container object, and only then enables savegame. GetObjectForType
 * hands out and activates a stored copy or makes a new one. PoolObject deactivates an object and
 * stores it again. Object names must equal prefab names for both directions to work.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour {
	public static ObjectPool instance;
	
	public GameObject[] objectPrefabs;
	public List<GameObject>[] pooledObjects;
	public int[] amountToBuffer;
	public int defaultBufferAmount = 3;
	
	
	protected GameObject containerObject;
	
	void Awake(){
		// Static access point; if several pools exist, only the one whose Awake ran last is kept.
		instance = this;
		
	}
	
	
	void Start () {
		containerObject = new GameObject("ObjectPool");
		
		pooledObjects = new List<GameObject>[objectPrefabs.Length];
		
		int inspectorIndex = 0;
		foreach (GameObject objectPrefab in objectPrefabs)
		{
			pooledObjects[inspectorIndex] = new List<GameObject>();
			
			int bufferAmount;
			
			// Buffer counts come from amountToBuffer by index. Prefabs past the end of that array
			// get defaultBufferAmount instead.
			if (inspectorIndex < amountToBuffer.Length) 
				bufferAmount = amountToBuffer[inspectorIndex];
			else
				bufferAmount = defaultBufferAmount;
			
			for (int i = 0; i < bufferAmount; i++)
			{
				GameObject newObj = Instantiate(objectPrefab) as GameObject;
				// Instantiate adds "(Clone)" to the name, so the name is reset here to let
				// PoolObject match the prefab.
				newObj.name = objectPrefab.name;
				PoolObject(newObj);
			}
			
			inspectorIndex++;
		}
		
		// savegame is enabled only after every list is filled, so it starts with the pooled
		// objects already in place.
		GetComponent<savegame>().enabled = true;
	}

	public GameObject GetObjectForType(string objectType, bool onlyPooled)
	{
		for (int i = 0; i < objectPrefabs.Length; i++)
		{
			GameObject prefab = objectPrefabs[i];
			if (prefab.name == objectType)
			{
				// Hands out the copy at the front of the list and detaches it from the container.
				if (pooledObjects[i].Count > 0) 
				{
					GameObject pooledObject = pooledObjects[i][0];
					pooledObjects[i].RemoveAt(0);
					pooledObject.transform.parent = null;
					pooledObject.SetActiveRecursively(true);
					
					return pooledObject;
				}
				else if (!onlyPooled)
				{
					// When the pool is empty a new object is made under the prefab's name, so it
					// goes into the pool later when returned.
					GameObject newObj = Instantiate(objectPrefabs[i]) as GameObject;
					newObj.name = prefab.name;
					return newObj;
				}
				else
				{
					// With onlyPooled set and an empty list, no object is made and null is
					// returned. Null is also returned when no prefab has the given name.
					break;
				}
			}
		}
		
		return null;
	}
	
	public void PoolObject(GameObject obj)
	{
		for (int i = 0; i < objectPrefabs.Length; i++){
			// An object whose name matches no prefab is left as it is: not deactivated and not
			// stored.
			if (objectPrefabs[i].name == obj.name){
				obj.SetActiveRecursively(false);
				obj.transform.parent = containerObject.transform;
				
				pooledObjects[i].Add(obj);
				return;
			}
		}
	}
	
}
