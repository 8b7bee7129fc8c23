/*
 * Checks the showroom rows: arrow keys move between cars and rows, only the current car's paint
 * script is enabled, Enter stores the car as selectedCarPref, and paint choices persist under each
 * script's class name. A key press takes one frame and then lets the camera move for a while.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShowroomTests
{
	public ShowroomTests() => PlayerPrefs.DeleteAll();

	static MenuScene Showroom()
	{
		MenuScene scene = new MenuScene();
		MenuScene.Run(0.2f);
		return scene;
	}

	static void Key(KeyCode key, float seconds = 0.2f)
	{
		Engine.Frame(key: key);
		MenuScene.Run(seconds);
	}

	// The cars whose paint script is on.
	static string[] Painting(MenuScene scene) => scene.cars1.Concat(scene.cars2)
		.Where(car => ((CarColor)car.GetComponent(typeof(CarColor)))?.enabled == true).Select(car => car.name).ToArray();

	[Fact]
	public void FirstRowTurnsToTheNextCarAndStoresIt()
	{
		MenuScene scene = Showroom();
		Assert.Equal(new[] { "CarColorFORD_GT" }, Painting(scene));
		Key(KeyCode.RightArrow);
		// Index 1 of the first row has no paint script, so a second press is needed to reach the
		// Ferrari at index 2, x 20.
		Key(KeyCode.RightArrow, 3);
		Assert.Equal(new[] { "CarColorFerrari360" }, Painting(scene));
		Assert.InRange(scene.camera.position.x, 15, 20);
		Key(KeyCode.Return);
		Assert.Equal(2, PlayerPrefs.values["selectedCarPref"]);
		Assert.True(scene.menu.enabled);
		Assert.False(scene.enterToSelect.gameObject.activeSelf);
		Assert.Empty(Painting(scene));
		Key(KeyCode.UpArrow);
		Assert.True(scene.row2.enabled);
		Assert.False(scene.row1.enabled);
		Assert.Equal(new[] { "CarColorRogueV6" }, Painting(scene));
	}

	[Fact]
	public void FirstRowWrapsRoundHidesPaintOnOAndHasCarsWithout()
	{
		MenuScene scene = Showroom();
		Key(KeyCode.O);
		Assert.Empty(Painting(scene));
		Key(KeyCode.O);
		Assert.Equal(new[] { "CarColorFORD_GT" }, Painting(scene));
		// Left from the first car wraps to index 12, the Rebel at x 120. After three seconds the
		// camera is between 60 and 120.
		Key(KeyCode.LeftArrow, 3);
		Assert.Equal(new[] { "ChangeCarMatRebel" }, Painting(scene));
		Assert.InRange(scene.camera.position.x, 60, 120);
		Key(KeyCode.RightArrow);
		Assert.Equal(new[] { "CarColorFORD_GT" }, Painting(scene));
		Key(KeyCode.RightArrow);
		Assert.Empty(Painting(scene));
	}

	[Fact]
	public void SecondRowStoresItsCarsFrom13AndGoesBackDown()
	{
		MenuScene scene = Showroom();
		Key(KeyCode.UpArrow);
		Key(KeyCode.RightArrow);
		Assert.Equal(new[] { "ChangeCarMatSportscar" }, Painting(scene));
		Key(KeyCode.LeftArrow);
		// From the Sportscar at index 1, two presses go to index 0 and then wrap to 7, which has
		// no paint. 13 + 7 gives the stored 20.
		Key(KeyCode.LeftArrow, 3);
		Assert.Empty(Painting(scene));
		Assert.InRange(scene.camera.position.z, 4, 5);
		Key(KeyCode.Return);
		Assert.Equal(20, PlayerPrefs.values["selectedCarPref"]);
		Key(KeyCode.DownArrow);
		Assert.True(scene.row1.enabled);
		Assert.False(scene.row2.enabled);
	}

	[Fact]
	public void StoredCarOfTheSecondRowStartsThere()
	{
		MenuScene scene = new MenuScene();
		// 15 is index 2 of the second row, the Viper. It is stored after the scene is built but
		// before any frame runs.
		PlayerPrefs.SetInt("selectedCarPref", 15);
		MenuScene.Run(0.8f);
		Assert.True(scene.row2.enabled);
		Assert.False(scene.row1.enabled);
		Assert.Equal(new[] { "CarColorViper" }, Painting(scene));
	}

	[Fact]
	public void PaintIsKeptUnderTheClassNameAndShownAgain()
	{
		MenuScene scene = Showroom();
		Assert.Equal(Color.red, scene.cars1[0].transform.renderer.material.color);
		// The toolbar spans x 200 to 600 in five parts, so x 300 gives (300-200)*5/400 = 1.25,
		// which is BLUE. On the Rebel's three materials, x 550 gives 2.6, which is CHROME.
		Engine.Frame(new Vector2(300, 495));
		Assert.Equal(Color.blue, scene.cars1[0].transform.renderer.material.color);
		Assert.Equal(1, PlayerPrefs.values["CarColorFORD_GT"]);
		Key(KeyCode.LeftArrow);
		Engine.Frame(new Vector2(550, 495));
		Assert.Equal("CHROME", scene.cars1[12].transform.renderer.material.name);
		Assert.Equal(2, PlayerPrefs.values["ChangeCarMatRebel"]);
		Assert.Equal(Color.blue, Showroom().cars1[0].transform.renderer.material.color);
		Assert.Contains("Toolbar RED|[BLUE]|YELLOW|WHITE|BLACK (200, 480, 400, 30)", GUI.lines);
	}
}
