/*
 * Checks the walker's moves on its grid in fresh menu scenes, by where it ends after the axes are
 * held and then released.
 */
using UnityEngine;
using Xunit;

public class GridMoveTests
{
	// Holds the axes for half a second, then lets go and lets the walker end its cell.
	static Vector3 Walk(GridMove walker, float horizontal, float vertical)
	{
		Input.axes["Horizontal"] = horizontal;
		Input.axes["Vertical"] = vertical;
		MenuScene.Run(0.5f);
		// Cleared axes read as 0, so the two seconds after show where the walker settles with no
		// input.
		Input.axes.Clear();
		MenuScene.Run(2);
		return walker.transform.position;
	}

	[Fact]
	public void WalksOneWholeCellAlongX()
	{
		GridMove walker = new MenuScene().walker;
		Input.axes["Horizontal"] = 1;
		MenuScene.Run(0.5f);
		Assert.InRange(walker.transform.position.x, 0.2f, 0.8f);
		Assert.Equal(new Vector3(1, 0, 0), Walk(walker, 1, 0));
	}

	[Fact]
	public void MovesInItsPlaneAndStraightUnlessDiagonalsAreAllowed()
	{
		GridMove walker = new MenuScene().walker;
		// Without diagonals, only z changes although both axes are held.
		Assert.Equal(new Vector3(0, 0, 1), Walk(walker, 0.5f, 1));
		walker = new MenuScene().walker;
		walker.gridOrientation = Orientation.Vertical;
		Assert.Equal(new Vector3(0, 1, 0), Walk(walker, 0.5f, 1));
		walker = new MenuScene().walker;
		walker.allowDiagonals = true;
		Assert.Equal(new Vector3(1, 0, 1), Walk(walker, 0.5f, 1));
	}
}
