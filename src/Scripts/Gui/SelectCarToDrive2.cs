/*
 * Runs the second car-selection view, the counterpart of SelectCarToDrive1 for saved car values 13
 * to 20, with its own index CarNum2 into LookObjects. OnEnable turns the saved value into a local
 * index, and Return writes it back offset by 13, so both views share one "selectedCarPref" key.
 * The camera moves in steps of 10 along x at z = 5, and Down arrow returns control to
 * SelectCarToDrive1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectCarToDrive2 : MonoBehaviour
{
	public Transform[] LookObjects;
	/// <summary>
	/// Local index from 0 to MaxCar; the stored car value is CarNum2 + 13.
	/// </summary>
	private int CarNum2 = 0;
	private int MaxCar = 1;
	private Transform target;
	public float damping = 1.0f;
	private Transform myTransform;
	private OrbitCamController orbitCamController;
	private SelectCarToDrive1 selectCarToDrive1;
	private int currentCamPos = 0;
	private int currentCamMaxPos = 10;
	public SelectMenuGUI selectMenuGUI;
	public SceneSelect sceneSelect;
	public RaceOptions raceOptions;
	public EliminationOptions eliminationOptions;
	public GameObject rogueBody;
	private CarColorRogueV6 carColorRogueV6;
	public GameObject sportscarBody;
	private ChangeCarMatSportscar carMaterialSportscar;
	public GameObject viperBody;
	private CarColorViper carColorViper;
	public GameObject diabloBody;
	private CarColorDiablo carColorDiablo;
	public GUIText enterToSelect;
	public GUISkin selCarSkin;
	private int selectedCarPref;
	private bool GameSettingsGUIEnabled = false;

	//* OnEnable
	public virtual void OnEnable()
	{
		myTransform = this.transform;
		// A saved value below 13 matches none of the branches below, so CarNum2 keeps its value (0
		// on first enable).
		selectedCarPref = PlayerPrefs.GetInt("selectedCarPref",0);
		orbitCamController = (OrbitCamController)gameObject.GetComponent(typeof(OrbitCamController));
		selectCarToDrive1 = (SelectCarToDrive1)gameObject.GetComponent(typeof(SelectCarToDrive1));
		carColorRogueV6 = (CarColorRogueV6)rogueBody.GetComponent(typeof(CarColorRogueV6));
		carMaterialSportscar = (ChangeCarMatSportscar)sportscarBody.GetComponent(typeof(ChangeCarMatSportscar));
		carColorViper = (CarColorViper)viperBody.GetComponent(typeof(CarColorViper));
		carColorDiablo = (CarColorDiablo)diabloBody.GetComponent(typeof(CarColorDiablo));
		// Maps saved values 13 to 20 onto indices 0 to 7; for example, a saved 15 starts on index
		// 2 at x = 20.
		if (selectedCarPref == 13)
		{
			CarNum2 = 0;
		}
		else
		{
			if (selectedCarPref == 14)
			{
				CarNum2 = 1;
			}
			else
			{
				if (selectedCarPref == 15)
				{
					CarNum2 = 2;
				}
				else
				{
					if (selectedCarPref == 16)
					{
						CarNum2 = 3;
					}
					else
					{
						if (selectedCarPref == 17)
						{
							CarNum2 = 4;
						}
						else
						{
							if (selectedCarPref == 18)
							{
								CarNum2 = 5;
							}
							else
							{
								if (selectedCarPref == 19)
								{
									CarNum2 = 6;
								}
								else
								{
									if (selectedCarPref == 20)
									{
										CarNum2 = 7;
									}
								}
							}
						}
					}
				}
			}
		}
		currentCamPos = (CarNum2 * 10);
		// With 8 look objects, MaxCar is 7 and currentCamMaxPos is 70.
		MaxCar = (LookObjects.Length - 1);
		currentCamMaxPos = (MaxCar * 10);
		StartCoroutine(ManageCarColorScripts());
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}
	
	//* DisableCarColorScripts
	public virtual void DisableCarColorScripts()
	{
		carColorRogueV6.enabled = false;
		carMaterialSportscar.enabled = false;
		carColorViper.enabled = false;
		carColorDiablo.enabled = false;
	}
	
	//* ManageCarColorScripts
	public virtual IEnumerator ManageCarColorScripts()
	{
		// Only indices 0 to 3 have a color component to enable; indices 4 to 7 just turn all four
		// off.
		if (CarNum2 == 0)
		{
			DisableCarColorScripts();
			yield return new WaitForSeconds(0.1f);
			carColorRogueV6.enabled = true;
		}
		else
		{
			if (CarNum2 == 1)
			{
				DisableCarColorScripts();
				yield return new WaitForSeconds(0.1f);
				carMaterialSportscar.enabled = true;
			}
			else
			{
				if (CarNum2 == 2)
				{
					DisableCarColorScripts();
					yield return new WaitForSeconds(0.1f);
					carColorViper.enabled = true;
				}
				else
				{
					if (CarNum2 == 3)
					{
						DisableCarColorScripts();
						yield return new WaitForSeconds(0.1f);
						carColorDiablo.enabled = true;
					}
					else
					{
						if (CarNum2 == 4)
						{
							DisableCarColorScripts();
						}
						else
						{
							if (CarNum2 == 5)
							{
								DisableCarColorScripts();
							}
							else
							{
								if (CarNum2 == 6)
								{
									DisableCarColorScripts();
								}
								else
								{
									if (CarNum2 == 7)
									{
										DisableCarColorScripts();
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
		// CarNum2 must stay within LookObjects; the rotation eases toward the target as in the
		// first view.
		target = LookObjects[CarNum2];
		if (target)
		{
			Quaternion newRot = Quaternion.LookRotation(target.position - myTransform.position);
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation,newRot,Time.deltaTime * damping);
		}
		// Same target height as the first view, but at z = 5 instead of -5.
		StartCoroutine(orbitCamController.MoveFromToPosition(myTransform.position,new Vector3(currentCamPos,1.8f,5),3));
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			SmoothLookAtNextCar();
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			SmoothLookAtPreviousCar();
		}
		// Down arrow hands control back to SelectCarToDrive1, whose OnEnable reloads the saved
		// value.
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			DisableCarColorScripts();
			ManageGuiScripts();
			selectCarToDrive1.enabled = true;
			this.enabled = false;
		}
		if (Input.GetKeyUp(KeyCode.Return))
		{
			DisableCarColorScripts();
			// Example: index 2 is saved as 15, which SelectCarToDrive1.Start reads as above 12 and
			// hands back to this view.
			PlayerPrefs.SetInt("selectedCarPref",CarNum2 + 13);
			selectMenuGUI.enabled = true;
			enterToSelect.gameObject.SetActive(false);
		}
		// O toggles this group's colors off and back on, as in the first view.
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
		// Hides the menu screens and shows enterToSelect again after a car change.
		selectMenuGUI.enabled = false;
		sceneSelect.enabled = false;
		raceOptions.enabled = false;
		eliminationOptions.enabled = false;
		enterToSelect.gameObject.SetActive(true);
	}
	
	//* SmoothLookAtNextCar
	public virtual void SmoothLookAtNextCar()
	{
		// Pressing right on the last index wraps to 0.
		if (CarNum2 == MaxCar)
		{
			this.CarNum2 = 0;
			this.currentCamPos = 0;
		}
		else
		{
			this.CarNum2++;
			this.currentCamPos = (this.CarNum2 * 10);
		}
		ManageGuiScripts();
		StartCoroutine(ManageCarColorScripts());
	}
	
	//* SmoothLookAtPreviousCar
	public virtual void SmoothLookAtPreviousCar()
	{
		// Pressing left on index 0 wraps to MaxCar and its x position.
		if (CarNum2 == 0)
		{
			this.CarNum2 = MaxCar;
			this.currentCamPos = currentCamMaxPos;
		}
		else
		{
			this.CarNum2--;
			this.currentCamPos = (this.CarNum2 * 10);
		}
		ManageGuiScripts();
		StartCoroutine(ManageCarColorScripts());
	}
}
