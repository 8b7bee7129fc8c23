/*
 * Draws the badge at 128 by 64, 10 pixels in from the bottom-right corner.
 */
using System;
using UnityEngine;

[Serializable]
public class CWSBadge : MonoBehaviour
{
	public Texture badge;

	//* OnGUI
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width - 138, Screen.height - 74, 128, 64), badge);
	}
}
