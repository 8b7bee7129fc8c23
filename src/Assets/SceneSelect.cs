/*
 * Shows a three-row, four-column grid of track thumbnails in a window and loads the scene that
 * matches the clicked thumbnail. While this component is enabled the linked badge is hidden. The
 * badge is shown again when the component is disabled, which happens after a pick or when the O
 * key is released. The option menus enable this component once a mode is chosen.
 * LoadOrDownloadLevel is a separate coroutine path: it fetches a streamed-scene asset bundle,
 * shows its progress in progressText and then fades into the level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Effects;
using UnityScript.Lang;

[Serializable]
[ExecuteInEditMode]
public class SceneSelect : MonoBehaviour
{
	public Texture XSR_L1_Normal;
	public Texture XSR_L1_Reverse;
	public Texture XSR_L2_Normal;
	public Texture XSR_L2_Reverse;
	public Texture XSR_L3_Normal;
	public Texture XSR_L3_Reverse;
	public Texture XSR_L4_Normal;
	public Texture XSR_L4_Reverse;
	public Texture XSR_L5_Normal;
	public Texture XSR_L5_Reverse;
	public Texture XSR_L6_Normal;
	public Texture XSR_L6_Reverse;
	bool window = true;
	public CWSBadge cws_Badge_Logo;
	public GUISkin guiSkin;
	public GUIText progressText;
	AssetBundle bundle;
	/// <summary>
	/// Passed as the cache version: a cached bundle is reused only when its stored version matches,
	/// so raising this number forces a fresh download.
	/// </summary>
	int version = 63;
	public virtual void  OnEnable (){cws_Badge_Logo.enabled = false;}
public virtual void  OnDisable (){cws_Badge_Logo.enabled = true;}

WWW download;

public IEnumerator  LoadOrDownloadLevel ( string level  ){
		
		// LoadFromCacheOrDownload needs the cache to be ready, so the coroutine polls once per
		// frame until it is.
		while ( !Caching.ready )
			yield return null;
		download = WWW.LoadFromCacheOrDownload ("http://www.studio-games.example/AssetBundles/Levels/v2/Streamed-Level_" + level + ".unity3d", version );
		progressText.text = String.Empty;
		while ( !download.isDone ) {
			var percentageLoaded = download.progress * 100;
			// A progress of 0.5 shows as "LOADING  50 %"; the text refreshes every 0.2 seconds
			// rather than every frame.
			var iPercentageLoaded = UnityBuiltins.parseInt( percentageLoaded );
			progressText.text = "LOADING  " + iPercentageLoaded + " %";
			yield return new WaitForSeconds ( 0.2f );
		}
		yield return download;
		
		// On failure the level is still loaded by name, so this path relies on the scene being
		// loadable without the bundle.
		if ( download.error != null ){
			progressText.text = String.Empty;
			AutoFade.LoadLevelFade ( level, 1.0f, 0.2f, Color.black );
			yield break;
		}
		else{
			progressText.text = "PLEASE WAIT";
		}
		
		// Holding the bundle in a field keeps its scene available to the level load that follows.
		bundle = download.assetBundle;
		
		AutoFade.LoadLevelFade ( level, 1.0f, 0.2f, Color.black );
	}
	
	public virtual void OnGUI (){
		GUI.skin = guiSkin;
		// A 700x420 window centred on screen; WindowFunction draws inside it, so its rects are
		// relative to the window.
		GUI.Window(1, new Rect(Screen.width / 2 - 350, Screen.height / 2 - 210, 700, 420), WindowFunction, "Select Race");
	
		// Releasing O closes the picker without loading anything, and OnDisable then shows the
		// badge again.
		if (Input.GetKeyUp(KeyCode.O))
		{
			enabled = false;
		}
	
	}
	
	public virtual void  WindowFunction (int windowID){
		
		// Each thumbnail draws its texture and then an empty-label button over the same rect,
		// which makes the image clickable; columns step 172 pixels and rows 120.
		GUI.DrawTexture(new Rect(12, 45, 160, 90), XSR_L1_Normal);
		if ( GUI.Button (new Rect(12, 45, 160, 90), String.Empty))
		{
			// The name must match a scene in the build; the switch takes effect after this frame,
			// so the text and the disable below still run.
			Application.LoadLevel("XSR_L1_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(184, 45, 160, 90), XSR_L1_Reverse);
		if (GUI.Button(new Rect(184, 45, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L1_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(356, 45, 160, 90), XSR_L2_Normal);
		if (GUI.Button(new Rect(356, 45, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L2_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(528, 45, 160, 90), XSR_L2_Reverse);
		if (GUI.Button(new Rect(528, 45, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L2_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		
		// The second row starts 120 pixels below the first, leaving a gap of 30 pixels under each
		// 90-high thumbnail.
		GUI.DrawTexture(new Rect(12, 165, 160, 90), XSR_L3_Normal);
		if (GUI.Button(new Rect(12, 165, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L3_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(184, 165, 160, 90), XSR_L3_Reverse);
		if (GUI.Button(new Rect(184, 165, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L3_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(356, 165, 160, 90), XSR_L4_Normal);
		if (GUI.Button(new Rect(356, 165, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L4_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(528, 165, 160, 90), XSR_L4_Reverse);
		if (GUI.Button(new Rect(528, 165, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L4_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		
		// The bottom row ends at y 375, inside the 420-high window.
		GUI.DrawTexture(new Rect(12, 285, 160, 90), XSR_L5_Normal);
		if (GUI.Button(new Rect(12, 285, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L5_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(184, 285, 160, 90), XSR_L5_Reverse);
		if (GUI.Button(new Rect(184, 285, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L5_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		
		GUI.DrawTexture(new Rect(356, 285, 160, 90), XSR_L6_Normal);
		if (GUI.Button(new Rect(356, 285, 160, 90), String.Empty))
		{
			Application.LoadLevel("XSR_L6_Normal");
			progressText.text = "LOADING...";
			enabled = false;
		}
		
		GUI.DrawTexture(new Rect(528, 285, 160, 90), XSR_L6_Reverse);
		if (GUI.Button(new Rect(528, 285, 160, 90), String.Empty))
		{
			// The last cell, at x 528, ends at 688 of the 700-wide window; all twelve buttons
			// follow the same load, label and disable steps.
			Application.LoadLevel("XSR_L6_Reverse");
			progressText.text = "LOADING...";
			enabled = false;
		}
	}
}
