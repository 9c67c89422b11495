/*
 * Each NGUI click sets push; the polling scripts clear it.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class ceb : MonoBehaviour
{
	public bool push;

	void OnClick ()
	{
		push=true;
	}
}
