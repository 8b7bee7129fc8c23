using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The start: plays the engine's part for the game's menu scene, running frames on the commands typed.
MenuScene scene = new MenuScene();
Dictionary<GameObject, string> paints = new Dictionary<GameObject, string>();
const string usage = "commands: click X Y | key NAME | axis NAME VALUE | wait SECONDS | download LEVEL | prefs";
Console.WriteLine(usage);
Engine.Frame();
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	switch (words.FirstOrDefault())
	{
		case "click": Engine.Frame(new Vector2(float.Parse(words[1]), float.Parse(words[2]))); break;
		case "key": Engine.Frame(key: Enum.Parse<KeyCode>(words[1])); break;
		case "axis": Input.axes[words[1]] = float.Parse(words[2]); break;
		case "wait": MenuScene.Run(float.Parse(words[1]), 1000 / 32); break;
		case "download": scene.sceneSelect.StartCoroutine(scene.sceneSelect.LoadOrDownloadLevel(words[1])); break;
		case "prefs":
			foreach (KeyValuePair<string, object> pref in PlayerPrefs.values) Console.WriteLine(pref.Key + " = " + pref.Value);
			continue;
		default:
			Console.WriteLine(usage);
			continue;
	}
	Show();
}

// The screen: the controls drawn in the last frame, the GUITexts shown, the camera, the walker and each car
// body whose paint changed.
void Show()
{
	GUI.lines.ForEach(Console.WriteLine);
	foreach (GUIText guiText in Engine.behaviours.OfType<GUIText>())
	{
		if (guiText.enabled && guiText.gameObject.activeSelf && guiText.text != "") Console.WriteLine("GUIText " + guiText.text);
	}
	Console.WriteLine("camera " + scene.camera.position + ", walker " + scene.walker.transform.position);
	foreach (GameObject car in scene.cars1.Concat(scene.cars2))
	{
		Material material = car.transform.renderer.material;
		string paint = material.name + " " + material.color;
		if (paints.TryGetValue(car, out string before) && before != paint) Console.WriteLine(car.name + " body: " + paint);
		paints[car] = paint;
	}
	Console.WriteLine("--");
}
