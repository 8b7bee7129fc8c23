/*
 * Moves the transform in a straight line between two points over the given time, one step a frame.
 * Lerp clamps t, so the last step lands exactly on the end point.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OrbitCamController : MonoBehaviour
{
	//* MoveFromToPosition
	public virtual IEnumerator MoveFromToPosition(Vector3 from, Vector3 to, float time)
	{
		float t = 0;
		while (t < 1)
		{
			t += Time.deltaTime / time;
			transform.position = Vector3.Lerp(from, to, t);
			yield return null;
		}
	}
}
