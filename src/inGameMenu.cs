/*
 * Runs a pause or level-end overlay with three GUITexture buttons: main menu,
 * resume-or-next-level, and restart. On start it finds the steering and throttle controls by name
 * and hides them. It also freezes the scooter by making its rigidbody kinematic. Each frame it
 * hit-tests the first new touch on Android or iPhone, or a left mouse press elsewhere, against the
 * buttons. A hit re-shows the controls, unfreezes the scooter and destroys this overlay; every
 * button except resume then loads a scene. The middle button's current texture decides whether it
 * means resume or next level.
 */
using System;
using UnityEngine;

[Serializable]
public class inGameMenu : MonoBehaviour
{
	public GameObject mainMenu;

	public GameObject resumeOrNextLevel;

	public GameObject restart;

	public GameObject arrowLeftRight;

	public GameObject arrowUpDown;

	public GameObject scooter;

	public Texture2D resumeTexture;

	/// <summary>
	/// Input controls are disabled and physics frozen here, so every exit path in Update must undo
	/// both before the overlay goes away.
	/// </summary>
	public virtual void Start()
	{
		this.arrowLeftRight = GameObject.Find("Left(Right");
		this.arrowUpDown = GameObject.Find("throttle_brake");
		this.arrowLeftRight.transform.active = false;
		this.arrowUpDown.transform.active = false;
		this.scooter = GameObject.Find("Motorcycle");
		this.scooter.rigidbody.isKinematic = true;
		// A middle button without the resume texture marks a level-end screen. Saved progress
		// rises by one only if it has not passed this scene's build index, so currentLevel 3 in
		// scene 3 becomes 4, while replaying scene 2 leaves it at 3.
		if (((GUITexture)this.resumeOrNextLevel.GetComponent(typeof(GUITexture))).texture != this.resumeTexture && PlayerPrefs.GetInt("currentLevel") <= Application.loadedLevel)
		{
			MonoBehaviour.print(PlayerPrefs.GetInt("currentLevel"));
			PlayerPrefs.SetInt("currentLevel", PlayerPrefs.GetInt("currentLevel") + 1);
			MonoBehaviour.print(PlayerPrefs.GetInt("currentLevel"));
		}
	}

	/// <summary>
	/// Only a press that begins this frame counts, so holding a finger or button down triggers
	/// nothing. The three button checks run one after another in the order main menu, resume or
	/// next, restart.
	/// </summary>
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (((GUITexture)this.mainMenu.GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(0).position))
				{
					this.arrowLeftRight.transform.active = true;
					this.arrowUpDown.transform.active = true;
					this.scooter.rigidbody.isKinematic = false;
					UnityEngine.Object.Destroy(this.gameObject);
					Application.LoadLevel("menu");
				}
				if (((GUITexture)this.resumeOrNextLevel.GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(0).position))
				{
					// With the resume texture, nothing is loaded; the current scene carries on
					// with physics and controls returned.
					if (((GUITexture)this.resumeOrNextLevel.GetComponent(typeof(GUITexture))).texture == this.resumeTexture)
					{
						this.arrowLeftRight.transform.active = true;
						this.arrowUpDown.transform.active = true;
						this.scooter.rigidbody.isKinematic = false;
						UnityEngine.Object.Destroy(this.gameObject);
					}
					else
					{
						this.arrowLeftRight.transform.active = true;
						this.arrowUpDown.transform.active = true;
						this.scooter.rigidbody.isKinematic = false;
						UnityEngine.Object.Destroy(this.gameObject);
						// Scene 15 wraps back to build index 1; any other scene loads the next
						// build index, so scene 7 loads 8.
						if (Application.loadedLevel != 15)
						{
							Application.LoadLevel(Application.loadedLevel + 1);
						}
						else
						{
							Application.LoadLevel(1);
						}
					}
				}
				if (((GUITexture)this.restart.GetComponent(typeof(GUITexture))).HitTest(Input.GetTouch(0).position))
				{
					this.arrowLeftRight.transform.active = true;
					this.arrowUpDown.transform.active = true;
					this.scooter.rigidbody.isKinematic = false;
					UnityEngine.Object.Destroy(this.gameObject);
					// Reloading the current build index restarts the level from its scene's
					// initial state.
					Application.LoadLevel(Application.loadedLevel);
				}
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if (((GUITexture)this.mainMenu.GetComponent(typeof(GUITexture))).HitTest(Input.mousePosition))
			{
				this.arrowLeftRight.transform.active = true;
				this.arrowUpDown.transform.active = true;
				this.scooter.rigidbody.isKinematic = false;
				UnityEngine.Object.Destroy(this.gameObject);
				Application.LoadLevel("menu");
			}
			if (((GUITexture)this.resumeOrNextLevel.GetComponent(typeof(GUITexture))).HitTest(Input.mousePosition))
			{
				if (((GUITexture)this.resumeOrNextLevel.GetComponent(typeof(GUITexture))).texture == this.resumeTexture)
				{
					this.arrowLeftRight.transform.active = true;
					this.arrowUpDown.transform.active = true;
					this.scooter.rigidbody.isKinematic = false;
					UnityEngine.Object.Destroy(this.gameObject);
				}
				else
				{
					this.arrowLeftRight.transform.active = true;
					this.arrowUpDown.transform.active = true;
					this.scooter.rigidbody.isKinematic = false;
					UnityEngine.Object.Destroy(this.gameObject);
					if (Application.loadedLevel != 15)
					{
						Application.LoadLevel(Application.loadedLevel + 1);
					}
					else
					{
						Application.LoadLevel(1);
					}
				}
			}
			if (((GUITexture)this.restart.GetComponent(typeof(GUITexture))).HitTest(Input.mousePosition))
			{
				this.arrowLeftRight.transform.active = true;
				this.arrowUpDown.transform.active = true;
				this.scooter.rigidbody.isKinematic = false;
				UnityEngine.Object.Destroy(this.gameObject);
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
}
