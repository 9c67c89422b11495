/*
 * Orbits this object around terre about the world up axis, at speed degrees per second.
 */
using UnityEngine;

public class lunescript : MonoBehaviour {

	public Transform terre;
	public float speed;

	void Start () {
	
	}


	void Update () {

		transform.RotateAround(terre.position, Vector3.up, speed * Time.deltaTime);
	}
}
