/*
 * Shows the elimination-mode settings menu: two mode buttons, plus toolbars for car class and
 * opponent count whose selections are kept in PlayerPrefs. Start copies the saved indices into the
 * toolbar selections. OnGUI writes any new selection straight back under the same keys, so the
 * stored value is the toolbar index, not the label text. Picking a mode stores its name under
 * elimModePref, disables this menu and enables the assigned SceneSelect, which takes over the
 * screen.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Effects;
using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class EliminationOptions : MonoBehaviour
{
	public GUISkin guiSkin2;
	public SceneSelect sceneSelect;
	
	int toolbarInt;
	/// <summary>
	/// Labels for indices 0 to 3; the index, not the letter, is what gets saved under
	/// difficultyPrefs.
	/// </summary>
	String[] toolbarStrings = new String[] {"D", "C", "B", "A"};
	
	int difficultyPrefs;
	
	
	
	
	int opponentsInt;
	String[] opponentsStrings = new String[] {"1", "3", "5", "7"};
	
	int opponentsPrefs;
	
	
	
	public virtual void  Start (){
		difficultyPrefs = PlayerPrefs.GetInt("difficultyPrefs", 0);
		// Only stored values 0 to 3 are copied; any other value leaves toolbarInt at its default
		// 0, so a stored 7 shows class D.
		if (difficultyPrefs == 0)
		{
			toolbarInt = 0;
		}
		
		if (difficultyPrefs == 1)
		{
			toolbarInt = 1;
		}
		
		if (difficultyPrefs == 2)
		{
			toolbarInt = 2;
		}
		
		if (difficultyPrefs == 3)
		{
			toolbarInt = 3;
		}
		
		
		
		
		
		// With nothing saved yet the default 1 selects the second label, 3 opponents; out-of-range
		// values leave index 0.
		opponentsPrefs = PlayerPrefs.GetInt("opponentsPrefs", 1);
		if (opponentsPrefs == 0)
		{
			opponentsInt = 0;
		}
		
		if (opponentsPrefs == 1)
		{
			opponentsInt = 1;
		}
		
		if (opponentsPrefs == 2)
		{
			opponentsInt = 2;
		}
		
		if (opponentsPrefs == 3)
		{
			opponentsInt = 3;
		}
		
		
	}
	
	public virtual void  OnGUI (){
		GUI.skin = guiSkin2;
		
		// Both buttons sit in a 300-wide column centred on screen; on an 800x600 screen this one
		// starts at x 250, y 170 and the next at y 230.
		if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 130, 300, 40), "EVERY LAP ELIM"))
		{
			PlayerPrefs.SetString("elimModePref", "EveryLapElim");
			enabled = false;
			sceneSelect.enabled = true;
		}
		
		if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 70, 300, 40), "TIMED ELIM"))
		{
			PlayerPrefs.SetString("elimModePref", "TimedElim");
			enabled = false;
			sceneSelect.enabled = true;
		}
		
		
		GUI.Label(new Rect(Screen.width / 2 - 240, Screen.height / 2 + 15, 110, 60), "CARS CLASS");
		toolbarInt = GUI.Toolbar(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 15, 300, 30), toolbarInt, toolbarStrings);
		// GUI.changed stays set for the rest of this OnGUI pass, so a class change also makes the
		// opponents block below re-save its unchanged index.
		if (GUI.changed)
		{
			if (toolbarInt == 0)
			{
				PlayerPrefs.SetInt("difficultyPrefs", 0);
			}
			
			if (toolbarInt == 1)
			{
				PlayerPrefs.SetInt("difficultyPrefs", 1);
			}
			
			if (toolbarInt == 2)
			{
				PlayerPrefs.SetInt("difficultyPrefs", 2);
			}
			
			if (toolbarInt == 3)
			{
				PlayerPrefs.SetInt("difficultyPrefs", 3);
			}
			
			
		}
		
		
		
		
		
		GUI.Label(new Rect(Screen.width / 2 - 240, Screen.height / 2 + 70, 110, 60), "OPPONENTS");
		opponentsInt = GUI.Toolbar(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 70, 300, 30), opponentsInt, opponentsStrings);
		if (GUI.changed)
		{
			if (opponentsInt == 0)
			{
				PlayerPrefs.SetInt("opponentsPrefs", 0);
			}
			
			if (opponentsInt == 1)
			{
				PlayerPrefs.SetInt("opponentsPrefs", 1);
			}
			
			if (opponentsInt == 2)
			{
				PlayerPrefs.SetInt("opponentsPrefs", 2);
			}
			
			if (opponentsInt == 3)
			{
				PlayerPrefs.SetInt("opponentsPrefs", 3);
			}
			
			
		}
	}
}
