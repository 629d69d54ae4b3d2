/*
 * Drives the title screen as a string-keyed state machine with a main-menu mode and a level-select
 * mode. Each Update reapplies the mode's visuals, showing or hiding the arrow group and swapping
 * the background texture, then calls that mode's handler. Level select shows the medal for the
 * chosen index and locks indices beyond the saved currentLevel progress. The arrows step the
 * index, and hitting the unlocked play button loads build index plus one.
 */
using System;
using UnityEngine;

[Serializable]
public class tapToPlay : MonoBehaviour
{
	/// <summary>
	/// Holds "mainMenu" or "selectLevel"; any other value makes Update do nothing at all.
	/// </summary>
	public string mode;

	public Texture2D mainMenuTexture;

	public Texture2D mainMenuSelectAMissionTexture;

	public GameObject mainMenuGameObject;

	public GameObject leftArrowGO;

	public GameObject rightArrowGO;

	private GUITexture leftArrow;

	private GUITexture rightArrow;

	public Texture2D[] medals;

	public GameObject medalPlaceGO;

	/// <summary>
	/// Zero-based level choice, kept within 0 to 14 by the arrow handlers; it indexes medals and
	/// equals the target build index minus one.
	/// </summary>
	public int currentMedalIndex;

	public GameObject lockGO;

	private GUITexture @lock;

	public virtual void Start()
	{
		this.mode = "mainMenu";
		((GUITexture)this.mainMenuGameObject.GetComponent(typeof(GUITexture))).texture = this.mainMenuTexture;
		this.leftArrow = (GUITexture)this.leftArrowGO.GetComponent(typeof(GUITexture));
		this.rightArrow = (GUITexture)this.rightArrowGO.GetComponent(typeof(GUITexture));
		// Hides the left arrow's parent object so the arrows only appear in level select.
		this.leftArrowGO.transform.parent.active = false;
		this.@lock = (GUITexture)this.lockGO.GetComponent(typeof(GUITexture));
		// Seeds progress on a first run so that choice 0 is unlocked, since 0 <= 1 - 1.
		if (!PlayerPrefs.HasKey("currentLevel"))
		{
			PlayerPrefs.SetInt("currentLevel", 1);
		}
	}

	public virtual void Update()
	{
		if (this.mode == "mainMenu")
		{
			this.leftArrowGO.transform.parent.active = false;
			this.@lock.enabled = false;
			((GUITexture)this.mainMenuGameObject.GetComponent(typeof(GUITexture))).texture = this.mainMenuTexture;
			this.mainMenu();
		}
		else
		{
			if (this.mode == "selectLevel")
			{
				this.leftArrowGO.transform.parent.active = true;
				((GUITexture)this.mainMenuGameObject.GetComponent(typeof(GUITexture))).texture = this.mainMenuSelectAMissionTexture;
				this.selectLevel();
			}
		}
	}

	/// <summary>
	/// Any new touch or left click anywhere switches to level select; the new visuals are applied
	/// on the next Update.
	/// </summary>
	public virtual void mainMenu()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				this.mode = "selectLevel";
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.mode = "selectLevel";
			}
		}
	}

	public virtual void selectLevel()
	{
		((GUITexture)this.medalPlaceGO.GetComponent(typeof(GUITexture))).texture = this.medals[this.currentMedalIndex];
		// Choice i is unlocked when i <= currentLevel - 1. With currentLevel 3, choices 0 to 2
		// show at half alpha with no lock. Choices 3 and up show the lock at quarter alpha.
		if (this.currentMedalIndex <= PlayerPrefs.GetInt("currentLevel") - 1)
		{
			this.@lock.enabled = false;
			Color color = ((GUITexture)this.medalPlaceGO.GetComponent(typeof(GUITexture))).color;
			color.a = 0.5f;
			((GUITexture)this.medalPlaceGO.GetComponent(typeof(GUITexture))).color = color;
		}
		else
		{
			this.@lock.enabled = true;
			Color color = ((GUITexture)this.medalPlaceGO.GetComponent(typeof(GUITexture))).color;
			color.a = 0.25f;
			((GUITexture)this.medalPlaceGO.GetComponent(typeof(GUITexture))).color = color;
		}
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// The index guards keep the choice within 0 to 14, so pressing left at 0 or right
				// at 14 changes nothing.
				if (this.leftArrow.HitTest(Input.GetTouch(0).position) && this.currentMedalIndex > 0)
				{
					this.currentMedalIndex--;
				}
				if (this.rightArrow.HitTest(Input.GetTouch(0).position) && this.currentMedalIndex < 14)
				{
					this.currentMedalIndex++;
				}
				// The play button is looked up by name on each press, and it only acts while the
				// lock set earlier this frame is hidden.
				if (((GUITexture)GameObject.Find("tapHereToPlay").GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(0).position) && !this.@lock.enabled)
				{
					// Build index is choice plus one, so choice 4 loads scene 5.
					Application.LoadLevel(this.currentMedalIndex + 1);
				}
			}
		}
		else
		{
			// The mouse branch mirrors the touch branch, hit-testing the cursor position instead
			// of the first touch.
			if (Input.GetMouseButtonDown(0))
			{
				if (this.leftArrow.HitTest(Input.mousePosition) && this.currentMedalIndex > 0)
				{
					this.currentMedalIndex--;
				}
				if (this.rightArrow.HitTest(Input.mousePosition) && this.currentMedalIndex < 14)
				{
					this.currentMedalIndex++;
				}
				if (((GUITexture)GameObject.Find("tapHereToPlay").GetComponent(typeof(GUITexture))).HitTest(Input.mousePosition) && !this.@lock.enabled)
				{
					Application.LoadLevel(this.currentMedalIndex + 1);
				}
			}
		}
	}
}
