/*
 * Moves the object one grid cell at a time from the Horizontal and Vertical input axes, in the x-z
 * plane or the x-y plane depending on gridOrientation. Start runs as an endless coroutine that
 * idles until GetAxes reports input, then interpolates to the next cell and reads input again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Effects;
using UnityScript.Lang;

public enum Orientation { Horizontal, Vertical }

[Serializable]
public class GridMove : MonoBehaviour
{
	public float walkSpeed = 1f;
	public float runSpeed = 2f;
	public int gridSize = 1;
	public Orientation gridOrientation = Orientation.Horizontal;
	public bool allowDiagonals = false;
	public bool correctDiagonalSpeed = true;
	Vector2 input = Vector2.zero;
	
	public IEnumerator Start ()
	{
		var startPosition = default(Vector3);
		var endPosition = default(Vector3);
        var t = default(float);
		var tx = default(float);
		var moveSpeed = walkSpeed;

		while (true)
		{
			while (input == Vector2.zero)
			{
				GetAxes();
				tx = 0;
				yield return null;
			}
			transform.forward = Vector3.Normalize(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")));
			startPosition = transform.position;
			// Rounds the position to whole units and adds gridSize in the sign of each axis; for
			// example, at (2.1, 0, 3.9) with input (0.4, 0) and gridSize 1 in horizontal mode the
			// target is (3, 0, 4).
			endPosition = gridOrientation != Orientation.Horizontal ? new Vector3(Mathf.Round(transform.position.x), Mathf.Round(transform.position.y), 0) + new Vector3(Math.Sign(input.x) * gridSize, Math.Sign(input.y) * gridSize, 0) : new Vector3(Mathf.Round(transform.position.x), 0, Mathf.Round(transform.position.z)) + new Vector3(Math.Sign(input.x) * gridSize, 0, Math.Sign(input.y) * gridSize);
			t = tx;
			while (t < 1)
			{
				// 0.7071 is about 1/sqrt(2), so a diagonal step takes longer and speed along the
				// path matches a straight step.
				t += Time.deltaTime * (moveSpeed / gridSize) * (correctDiagonalSpeed && input.x != 0 && input.y != 0 ? 0.7071f : 1);
				transform.position = Vector3.Lerp(startPosition, endPosition, t);
				yield return null;
			}
			// Carries the overshoot into the next cell: t of 1.05 starts the next step at 0.05, so
			// held input keeps moving without a stall.
			tx = t - 1f;
			GetAxes();
		}
	}
	
	public virtual void  GetAxes (){
		input = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
		if (allowDiagonals)
		{
			return;
		}
		
		// Keeps only the larger axis; on a tie y wins, so (0.5, 0.5) becomes (0, 0.5).
		if (Mathf.Abs(input.x) > Mathf.Abs(input.y))
		{
			input.y = 0;
		}
		else
		{
			input.x = 0;
		}
	}
}
