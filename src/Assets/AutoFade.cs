/*
 * Fades the screen to a colour, loads a level, then fades back. LoadLevelFade builds an object
 * that is kept across loads and holds the settings. Its Start coroutine raises alpha, loads the
 * level, lowers alpha and destroys the object, while OnGUI tints a full-screen white texture with
 * that alpha each frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AutoFade : MonoBehaviour
{
	string level;
	float fadeOutTime;
	float fadeInTime;
	Color color;
	float alpha = 0;

	//* LoadLevelFade
	public static void LoadLevelFade(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		GameObject fader = new GameObject("AutoFade");
		DontDestroyOnLoad(fader);
		AutoFade autoFade = (AutoFade)fader.AddComponent(typeof(AutoFade));
		autoFade.level = level;
		autoFade.fadeOutTime = fadeOutTime;
		autoFade.fadeInTime = fadeInTime;
		autoFade.color = color;
	}

	//* Start
	public virtual IEnumerator Start()
	{
		while (alpha < 1)
		{
			// Alpha grows by deltaTime/fadeOutTime each frame, so a fadeOutTime of 2 reaches 1
			// after about 2 seconds.
			alpha += Time.deltaTime / fadeOutTime;
			yield return null;
		}
		Application.LoadLevel(level);
		while (alpha > 0)
		{
			alpha -= Time.deltaTime / fadeInTime;
			yield return null;
		}
		Destroy(gameObject);
	}

	//* OnGUI
	public virtual void OnGUI()
	{
		GUI.color = new Color(color.r, color.g, color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
