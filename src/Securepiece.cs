/*
 * Hands its game object back to the System object's pool once it drops to y -4 or below.
 */
using UnityEngine;

public class Securepiece : MonoBehaviour {

	#region MonoBehaviour implementation

	void Update () 
	{
		if(transform.position.y <= -4)
		{
			GameObject.Find("System").GetComponent<ObjectPool>().PoolObject(transform.gameObject); 
		}

	}

	#endregion
}
