using System;
using UnityEngine;

// The choice of a car's material: as CarColor, with the materials that the scene gives.
[Serializable]
public class ChangeCarMat : CarColor
{
	public Material[] materials;

	//* OnEnable
	public override void OnEnable()
	{
		colorStrings = Array.ConvertAll(materials, material => material.name);
		base.OnEnable();
	}

	//* Paint
	public override void Paint(int colorInt)
	{
		renderer.material = materials[colorInt];
	}
}
