/*
 * Serializable settings for a high score list: which sections show, the display, PlayerPrefs and
 * database names of one difficulty mode, and the labels for the daily and all-time score scopes.
 */
using System; 
using UnityEngine; 
 
[System.Serializable] 
public class Module 
{ 
	public bool showStatus;
	public bool showScores;
	public bool showUserScore;
	public bool showSendScore;
	public bool showDifficultySwitch;
	public bool showScopeSwitch;
	
	/// <summary>
	/// All six sections start visible; any can be switched off after construction.
	/// </summary>
	public Module() 
	{ 
		showStatus = true; 
		showScores = true; 
		showUserScore = true; 
		showSendScore = true; 
		showDifficultySwitch = true; 
		showScopeSwitch = true; 
	} 
}
 
[System.Serializable] 
public class Mode 
{ 
	public string displayName; 
	public string playerPrefsName; 
	public string databaseName;
	
	/// <summary>
	/// A new mode uses the same default name for display, PlayerPrefs and database.
	/// </summary>
	public Mode() 
	{ 
		displayName = "Easy"; 
		playerPrefsName = "Easy"; 
		databaseName = "Easy"; 
	} 
} 
 
[System.Serializable] 
public class ScoreScopeSettings 
{ 
	public string dailyName; 
	public string allTimeName; 
	public ScoreScopeSettings() 
	{ 
		dailyName = "Daily"; 
		allTimeName = "Global"; 
	} 
} 
