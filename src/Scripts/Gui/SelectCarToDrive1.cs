/*
 * Drives the first car-selection view. The camera turns toward one entry of LookObjects and moves
 * along x in steps of 10 per car, while the left and right arrows cycle the index with wraparound.
 * OnEnable picks the starting index from the saved "selectedCarPref" value, and Start hands values
 * above 12 over to SelectCarToDrive2. Each index change restarts ManageCarColorScripts, which
 * enables only the color component of the shown body. ManageGuiScripts hides the menu scripts
 * until Return saves the choice and opens SelectMenuGUI, and Up arrow switches to
 * SelectCarToDrive2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectCarToDrive1 : MonoBehaviour
{
	/// <summary>
	/// Camera targets indexed by CarNum; the array length sets the highest index, MaxCar = Length -
	/// 1.
	/// </summary>
	public Transform[] LookObjects;
	/// <summary>
	/// Index of the car being shown, from 0 to MaxCar; Return writes this value to
	/// "selectedCarPref".
	/// </summary>
	private int CarNum = 0;
	private int MaxCar = 1;
	private Transform target;
	/// <summary>
	/// Multiplies Time.deltaTime in the Slerp toward the target, so larger values turn the camera
	/// faster.
	/// </summary>
	public float damping = 1.0f;
	private Transform myTransform;
	private OrbitCamController orbitCamController;
	private SelectCarToDrive2 selectCarToDrive2;
	/// <summary>
	/// Target x coordinate for the camera, kept at CarNum * 10; currentCamMaxPos holds the value
	/// for the last car.
	/// </summary>
	private int currentCamPos = 0;
	private int currentCamMaxPos = 10;
	public SelectMenuGUI selectMenuGUI;
	public SceneSelect sceneSelect;
	public RaceOptions raceOptions;
	public EliminationOptions eliminationOptions;
	public GameObject astonBody;
	private CarColorAston carColorAston;
	public GameObject countachBody;
	private CarColorCountach carColorCountach;
	public GameObject ferrari360Body;
	private CarColorFerrari360 carColorFerrari360;
	public GameObject fORD_GTBody;
	private CarColorFORD_GT carColorFORD_GT;
	public GameObject mustangBody;
	private CarColorMustang carColorMustang;
	public GameObject gallardoBody;
	private CarColorGallardo carColorGallardo;
	public GameObject carreraBody;
	private CarColorCarrera carColorCarrera;
	public GameObject loganBody;
	private CarColorLogan carColorLogan;
	public GameObject shelbyBody;
	private CarColorShelby carColorShelby;
	public GameObject rebelBody;
	private ChangeCarMatRebel carMaterialRebel;
	public GUIText enterToSelect;
	public GUISkin selCarSkin;
	private int selectedCarPref;
	/// <summary>
	/// Toggled by the O key; while true, the color components are switched off.
	/// </summary>
	private bool GameSettingsGUIEnabled = false;

	//* OnEnable
	public virtual void OnEnable()
	{
		myTransform = this.transform;
		// Defaults to 0 when nothing is saved, so the view starts on the first car.
		selectedCarPref = PlayerPrefs.GetInt("selectedCarPref",0);
		orbitCamController = (OrbitCamController)gameObject.GetComponent(typeof(OrbitCamController));
		selectCarToDrive2 = (SelectCarToDrive2)gameObject.GetComponent(typeof(SelectCarToDrive2));
		// Each body GameObject is expected to carry its matching color component, which
		// DisableCarColorScripts and ManageCarColorScripts switch on and off.
		carColorFORD_GT = (CarColorFORD_GT)fORD_GTBody.GetComponent(typeof(CarColorFORD_GT));
		carColorFerrari360 = (CarColorFerrari360)ferrari360Body.GetComponent(typeof(CarColorFerrari360));
		carColorMustang = (CarColorMustang)mustangBody.GetComponent(typeof(CarColorMustang));
		carColorGallardo = (CarColorGallardo)gallardoBody.GetComponent(typeof(CarColorGallardo));
		carColorCarrera = (CarColorCarrera)carreraBody.GetComponent(typeof(CarColorCarrera));
		carColorCountach = (CarColorCountach)countachBody.GetComponent(typeof(CarColorCountach));
		carColorAston = (CarColorAston)astonBody.GetComponent(typeof(CarColorAston));
		carColorLogan = (CarColorLogan)loganBody.GetComponent(typeof(CarColorLogan));
		carColorShelby = (CarColorShelby)shelbyBody.GetComponent(typeof(CarColorShelby));
		carMaterialRebel = (ChangeCarMatRebel)rebelBody.GetComponent(typeof(ChangeCarMatRebel));
		// Saved values 0 to 12 become the index directly. Any other value leaves CarNum as it was
		// (0 on first enable), and Start hands values above 12 to SelectCarToDrive2.
		if (selectedCarPref == 0)
		{
			CarNum = 0;
		}
		else
		{
			if (selectedCarPref == 1)
			{
				CarNum = 1;
			}
			else
			{
				if (selectedCarPref == 2)
				{
					CarNum = 2;
				}
				else
				{
					if (selectedCarPref == 3)
					{
						CarNum = 3;
					}
					else
					{
						if (selectedCarPref == 4)
						{
							CarNum = 4;
						}
						else
						{
							if (selectedCarPref == 5)
							{
								CarNum = 5;
							}
							else
							{
								if (selectedCarPref == 6)
								{
									CarNum = 6;
								}
								else
								{
									if (selectedCarPref == 7)
									{
										CarNum = 7;
									}
									else
									{
										if (selectedCarPref == 8)
										{
											CarNum = 8;
										}
										else
										{
											if (selectedCarPref == 9)
											{
												CarNum = 9;
											}
											else
											{
												if (selectedCarPref == 10)
												{
													CarNum = 10;
												}
												else
												{
													if (selectedCarPref == 11)
													{
														CarNum = 11;
													}
													else
													{
														if (selectedCarPref == 12)
														{
															CarNum = 12;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Example: CarNum 3 puts the camera target at x = 30.
		currentCamPos = (CarNum * 10);
		// With 13 look objects, MaxCar is 12 and currentCamMaxPos is 120, which is used when
		// wrapping backward from the first car.
		MaxCar = (LookObjects.Length - 1);
		currentCamMaxPos = (MaxCar * 10);
		StartCoroutine(ManageCarColorScripts());
		// Freezing rotation keeps physics from disturbing the rotation that LateUpdate sets.
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}
	
	//* Start
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		// A saved car from the second group makes this view hand over at once. Its colors are
		// switched off, the menus are hidden, and SelectCarToDrive2 is enabled, whose OnEnable
		// maps the saved value to its own index.
		if (selectedCarPref > 12)
		{
			DisableCarColorScripts();
			ManageGuiScripts();
			selectCarToDrive2.enabled = true;
			this.enabled = false;
		}
	}
	
	//* DisableCarColorScripts
	public virtual void DisableCarColorScripts()
	{
		// Turns off every color component of this group, before one is enabled or when leaving the
		// view.
		carColorFORD_GT.enabled = false;
		carColorFerrari360.enabled = false;
		carColorMustang.enabled = false;
		carColorGallardo.enabled = false;
		carColorCarrera.enabled = false;
		carColorCountach.enabled = false;
		carColorAston.enabled = false;
		carColorLogan.enabled = false;
		carColorShelby.enabled = false;
		carMaterialRebel.enabled = false;
	}
	
	//* ManageCarColorScripts
	public virtual IEnumerator ManageCarColorScripts()
	{
		// Clears all color components, waits 0.1 s, then enables the one matching CarNum. Indices
		// 1, 6 and 11 end with none enabled. Each call picks its branch from CarNum as it was when
		// the coroutine started.
		if (CarNum == 0)
		{
			DisableCarColorScripts();
			yield return new WaitForSeconds(0.1f);
			carColorFORD_GT.enabled = true;
		}
		else
		{
			if (CarNum == 1)
			{
				DisableCarColorScripts();
			}
			else
			{
				if (CarNum == 2)
				{
					DisableCarColorScripts();
					yield return new WaitForSeconds(0.1f);
					carColorFerrari360.enabled = true;
				}
				else
				{
					if (CarNum == 3)
					{
						DisableCarColorScripts();
						yield return new WaitForSeconds(0.1f);
						carColorMustang.enabled = true;
					}
					else
					{
						if (CarNum == 4)
						{
							DisableCarColorScripts();
							yield return new WaitForSeconds(0.1f);
							carColorGallardo.enabled = true;
						}
						else
						{
							if (CarNum == 5)
							{
								DisableCarColorScripts();
								yield return new WaitForSeconds(0.1f);
								carColorCarrera.enabled = true;
							}
							else
							{
								if (CarNum == 6)
								{
									DisableCarColorScripts();
								}
								else
								{
									if (CarNum == 7)
									{
										DisableCarColorScripts();
										yield return new WaitForSeconds(0.1f);
										carColorCountach.enabled = true;
									}
									else
									{
										if (CarNum == 8)
										{
											DisableCarColorScripts();
											yield return new WaitForSeconds(0.1f);
											carColorAston.enabled = true;
										}
										else
										{
											if (CarNum == 9)
											{
												DisableCarColorScripts();
												yield return new WaitForSeconds(0.1f);
												carColorLogan.enabled = true;
											}
											else
											{
												if (CarNum == 10)
												{
													DisableCarColorScripts();
													yield return new WaitForSeconds(0.1f);
													carColorShelby.enabled = true;
												}
												else
												{
													if (CarNum == 11)
													{
														DisableCarColorScripts();
													}
													else
													{
														if (CarNum == 12)
														{
															DisableCarColorScripts();
															yield return new WaitForSeconds(0.1f);
															carMaterialRebel.enabled = true;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	//* LateUpdate
	public virtual void LateUpdate()
	{
		// CarNum must stay within LookObjects' bounds; a null entry skips the rotation, but the
		// camera still moves.
		target = LookObjects[CarNum];
		if (target)
		{
			Quaternion newRot = Quaternion.LookRotation(target.position - myTransform.position);
			// Slerp by deltaTime * damping covers a fraction of the remaining angle each frame
			// instead of snapping.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation,newRot,Time.deltaTime * damping);
		}
		// Starts a move every frame from the current position toward (currentCamPos, 1.8, -5); the
		// second group uses z = 5.
		StartCoroutine(orbitCamController.MoveFromToPosition(myTransform.position,new Vector3(currentCamPos,1.8f,-5),3));
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			SmoothLookAtNextCar();
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			SmoothLookAtPreviousCar();
		}
		// Up arrow switches to SelectCarToDrive2. This group's colors are turned off and this
		// script disables itself, so only one of the two selectors reads keys.
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			DisableCarColorScripts();
			ManageGuiScripts();
			selectCarToDrive2.enabled = true;
			this.enabled = false;
		}
		// Return stores CarNum as the saved car and opens the mode menu; the enterToSelect text
		// stays hidden until an arrow press brings it back through ManageGuiScripts.
		if (Input.GetKeyUp(KeyCode.Return))
		{
			DisableCarColorScripts();
			PlayerPrefs.SetInt("selectedCarPref",CarNum);
			selectMenuGUI.enabled = true;
			enterToSelect.gameObject.SetActive(false);
		}
		// Pressing O a second time restarts the coroutine, which restores the current car's
		// component after its 0.1 s wait.
		if (Input.GetKeyUp(KeyCode.O))
		{
			if (!GameSettingsGUIEnabled)
			{
				GameSettingsGUIEnabled = true;
				DisableCarColorScripts();
			}
			else
			{
				GameSettingsGUIEnabled = false;
				StartCoroutine(ManageCarColorScripts());
			}
		}
	}
	
	//* ManageGuiScripts
	public virtual void ManageGuiScripts()
	{
		// Hides the mode menu and its follow-up option screens and shows enterToSelect, so
		// changing car always returns to the selection step.
		selectMenuGUI.enabled = false;
		sceneSelect.enabled = false;
		raceOptions.enabled = false;
		eliminationOptions.enabled = false;
		enterToSelect.gameObject.SetActive(true);
	}
	
	//* SmoothLookAtNextCar
	public virtual void SmoothLookAtNextCar()
	{
		// Moving past the last car wraps to 0; for example, with MaxCar 12, pressing right on 12
		// gives index 0 and x = 0.
		if (CarNum == MaxCar)
		{
			this.CarNum = 0;
			this.currentCamPos = 0;
		}
		else
		{
			this.CarNum++;
			this.currentCamPos = (this.CarNum * 10);
		}
		ManageGuiScripts();
		StartCoroutine(ManageCarColorScripts());
	}
	
	//* SmoothLookAtPreviousCar
	public virtual void SmoothLookAtPreviousCar()
	{
		// Moving before the first car wraps to MaxCar, using the precomputed currentCamMaxPos.
		if (CarNum == 0)
		{
			this.CarNum = MaxCar;
			this.currentCamPos = currentCamMaxPos;
		}
		else
		{
			this.CarNum--;
			this.currentCamPos = (this.CarNum * 10);
		}
		ManageGuiScripts();
		StartCoroutine(ManageCarColorScripts());
	}
}
