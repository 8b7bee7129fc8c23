// A stand-in for the Unity engine's services: time, input, PlayerPrefs in memory, level loading and web pages
// printed and kept, and WWW downloads as real HTTP requests.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 1f / 32;
		public static float time;
	}

	public enum KeyCode { Return, O, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static KeyCode? keyUp;

		public static bool GetKeyUp(KeyCode key) => keyUp == key;
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) ? (int)value : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static string openedURL;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Caching
	{
		public static bool ready = true;
	}

	// Downloads each time: the stand-in keeps no cache.
	public class WWW
	{
		static HttpClient client = new HttpClient();
		Task<byte[]> request;

		public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW { request = client.GetByteArrayAsync(url) };

		public bool isDone => request.IsCompleted;
		public float progress => isDone ? 1 : 0;
		public string error => request.IsFaulted ? request.Exception.InnerException.Message : null;
		public AssetBundle assetBundle => new AssetBundle { bytes = request.Result };
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value) => (int)value;
	}
}

// The game's scripts name this namespace of Unity's standard assets and use none of it: a type makes it exist.
namespace UnityStandardAssets.Effects
{
	class Namespace { }
}
