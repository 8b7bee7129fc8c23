using System;
using System.Reflection;
using System.Threading;
using UnityEngine;

// What the game's menu scene holds, built as the Unity editor would load it: the showroom camera, the menus,
// the two rows of cars with their paint scripts, the studio badge, the GUITexts and a grid walker.
// Textures and skins are blank placeholders. The example and the tests start from it.
public class MenuScene
{
	public Transform camera;
	public SelectCarToDrive1 row1;
	public SelectCarToDrive2 row2;
	public SelectMenuGUI menu;
	public RaceOptions raceOptions;
	public EliminationOptions eliminationOptions;
	public SceneSelect sceneSelect;
	public CWSBadge badge;
	public GUIText enterToSelect;
	public GUIText progressText;
	public GridMove walker;
	public GameObject[] cars1;
	public GameObject[] cars2;

	public MenuScene()
	{
		Engine.Reset();
		GameObject cameraObject = new GameObject("Main Camera");
		camera = cameraObject.transform;
		camera.position = new Vector3(0, 1.8f, -5);
		row1 = Add<SelectCarToDrive1>(cameraObject);
		row2 = Add<SelectCarToDrive2>(cameraObject, false);
		Add<OrbitCamController>(cameraObject);
		GameObject gui = new GameObject("GUI");
		menu = Add<SelectMenuGUI>(gui, false);
		raceOptions = Add<RaceOptions>(gui, false);
		eliminationOptions = Add<EliminationOptions>(gui, false);
		sceneSelect = Add<SceneSelect>(gui, false);
		badge = Add<CWSBadge>(gui);
		badge.badge = new Texture { name = "CWS badge" };
		enterToSelect = Add<GUIText>(new GameObject("Enter To Select"));
		enterToSelect.text = "PRESS ENTER TO SELECT";
		progressText = Add<GUIText>(new GameObject("Progress Text"));
		progressText.text = "";
		foreach (FieldInfo field in typeof(SceneSelect).GetFields())
		{
			if (field.FieldType == typeof(Texture)) field.SetValue(sceneSelect, new Texture { name = field.Name });
		}
		menu.gameSkin = menu.guiSkin2 = raceOptions.gameSkin = raceOptions.guiSkin2 = eliminationOptions.guiSkin2 = sceneSelect.guiSkin = row1.selCarSkin = row2.selCarSkin = new GUISkin();
		menu.sceneSelect = raceOptions.sceneSelect = eliminationOptions.sceneSelect = row1.sceneSelect = row2.sceneSelect = sceneSelect;
		menu.raceOptions = row1.raceOptions = row2.raceOptions = raceOptions;
		menu.eliminationOptions = row1.eliminationOptions = row2.eliminationOptions = eliminationOptions;
		row1.selectMenuGUI = row2.selectMenuGUI = menu;
		row1.enterToSelect = row2.enterToSelect = enterToSelect;
		sceneSelect.cws_Badge_Logo = badge;
		sceneSelect.progressText = progressText;

		cars1 = Cars(0, typeof(CarColorFORD_GT), null, typeof(CarColorFerrari360), typeof(CarColorMustang), typeof(CarColorGallardo), typeof(CarColorCarrera), null,
			typeof(CarColorCountach), typeof(CarColorAston), typeof(CarColorLogan), typeof(CarColorShelby), null, typeof(ChangeCarMatRebel));
		row1.LookObjects = Array.ConvertAll(cars1, car => car.transform);
		row1.fORD_GTBody = cars1[0];
		row1.ferrari360Body = cars1[2];
		row1.mustangBody = cars1[3];
		row1.gallardoBody = cars1[4];
		row1.carreraBody = cars1[5];
		row1.countachBody = cars1[7];
		row1.astonBody = cars1[8];
		row1.loganBody = cars1[9];
		row1.shelbyBody = cars1[10];
		row1.rebelBody = cars1[12];
		cars2 = Cars(10, typeof(CarColorRogueV6), typeof(ChangeCarMatSportscar), typeof(CarColorViper), typeof(CarColorDiablo), null, null, null, null);
		row2.LookObjects = Array.ConvertAll(cars2, car => car.transform);
		row2.rogueBody = cars2[0];
		row2.sportscarBody = cars2[1];
		row2.viperBody = cars2[2];
		row2.diabloBody = cars2[3];

		walker = Add<GridMove>(new GameObject("Walker"));
	}

	// A row of cars along x, each a body with its own paint and, where it has one, its paint script (disabled).
	static GameObject[] Cars(float z, params Type[] paints)
	{
		GameObject[] cars = new GameObject[paints.Length];
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i] = new GameObject(paints[i] == null ? "Car " + i : paints[i].Name);
			cars[i].transform.position = new Vector3(i * 10, 0, z);
			((Renderer)cars[i].AddComponent(typeof(Renderer))).material = new Material { name = "paint", color = Color.white };
			if (paints[i] == null) continue;
			CarColor paint = (CarColor)cars[i].AddComponent(paints[i]);
			paint.enabled = false;
			if (paint is ChangeCarMat changeCarMat) changeCarMat.materials = new Material[] { new Material { name = "GLOSS" }, new Material { name = "MATTE" }, new Material { name = "CHROME" } };
		}
		return cars;
	}

	static T Add<T>(GameObject gameObject, bool enabled = true) where T : Behaviour
	{
		T behaviour = (T)gameObject.AddComponent(typeof(T));
		behaviour.enabled = enabled;
		return behaviour;
	}

	// Runs frames for that long in game time, sleeping between them when a person is watching.
	public static void Run(float seconds, int sleepMilliseconds = 0)
	{
		for (float end = Time.time + seconds; Time.time < end; Thread.Sleep(sleepMilliseconds)) Engine.Frame();
	}
}
