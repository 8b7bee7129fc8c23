using System;
using UnityEngine;

// The paint choice of a car in the showroom: a row of buttons under the car while enabled. The choice is kept
// in PlayerPrefs under the name of the car's own class.
[Serializable]
public class CarColor : MonoBehaviour
{
	public String[] colorStrings = new String[] {"RED", "BLUE", "YELLOW", "WHITE", "BLACK"};
	Color[] colors = new Color[] {Color.red, Color.blue, Color.yellow, Color.white, Color.black};
	int colorInt;

	//* OnEnable
	public virtual void OnEnable()
	{
		// GetType().Name is the runtime class, so each car class keeps its own choice; with
		// nothing stored, index 0 (red) is used.
		colorInt = PlayerPrefs.GetInt(GetType().Name, 0);
		Paint(colorInt);
	}

	//* OnGUI
	public virtual void OnGUI()
	{
		colorInt = GUI.Toolbar(new Rect(Screen.width / 2 - 200, Screen.height - 120, 400, 30), colorInt, colorStrings);
		if (GUI.changed)
		{
			Paint(colorInt);
			PlayerPrefs.SetInt(GetType().Name, colorInt);
		}
	}

	//* Paint
	public virtual void Paint(int colorInt)
	{
		// The toolbar index picks from colors, so colors and colorStrings must keep the same
		// length and order.
		renderer.material.color = colors[colorInt];
	}
}
