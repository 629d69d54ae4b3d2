// The example: does the Unity engine's part for the game's scripts. It lays out scene 0 "menu" and levels 1 to 15,
// calls Start and Update frame by frame, feeds the presses typed on standard input, and carries out Destroy and LoadLevel.
using System;
using UnityEngine;

public class Host
{
	public tapToPlay menu;

	public inGameMenu overlay;

	public GameObject leftRight;

	public GameObject throttleBrake;

	public GameObject motorcycle;

	public Texture2D resumeTexture = Host.Texture("resume");

	public Texture2D nextLevelTexture = Host.Texture("nextLevel");

	public Host(RuntimePlatform platform)
	{
		Application.platform = platform;
		this.Load(0);
	}

	public static void Main(string[] args)
	{
		Host host = new Host(args.Length > 0 && args[0] == "android" ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer);
		Console.WriteLine(host.Command(""));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(host.Command(line.Trim()));
		}
	}

	// One line of input: "X Y" presses that screen pixel, "pause" or "finish" opens the overlay in a level.
	public virtual string Command(string line)
	{
		string[] words = line.Split(' ');
		float x;
		float y;
		if ((line == "pause" || line == "finish") && Application.loadedLevel > 0 && this.overlay == null)
		{
			this.OpenOverlay(line == "pause" ? this.resumeTexture : this.nextLevelTexture);
		}
		else if (words.Length == 2 && float.TryParse(words[0], out x) && float.TryParse(words[1], out y))
		{
			this.Frame(true, new Vector2(x, y));
		}
		this.Frame(false, new Vector2(0f, 0f));
		return this.State();
	}

	// Runs one frame with or without a press, then carries out what the scripts asked for in it.
	public virtual void Frame(bool pressed, Vector2 point)
	{
		Input.leftButtonDown = pressed;
		Input.mousePosition = point;
		Input.touches = new Touch[0];
		if (pressed && Application.platform == RuntimePlatform.Android)
		{
			Input.touches = new Touch[] { new Touch(TouchPhase.Began, point) };
		}
		if (this.menu != null)
		{
			this.menu.Update();
		}
		if (this.overlay != null)
		{
			this.overlay.Update();
		}
		GameObject.scene.RemoveAll(Host.Destroyed);
		UnityEngine.Object.destroying.Clear();
		if (this.overlay != null && !GameObject.scene.Contains(this.overlay.gameObject))
		{
			this.overlay = null;
		}
		if (Application.levelToLoad != null)
		{
			this.Load("menu".Equals(Application.levelToLoad) ? 0 : (int)Application.levelToLoad);
		}
	}

	// True when the object or one of its parents was destroyed this frame.
	public static bool Destroyed(GameObject gameObject)
	{
		for (Transform transform = gameObject.transform; transform != null; transform = transform.parent)
		{
			if (UnityEngine.Object.destroying.Contains(transform.gameObject))
			{
				return true;
			}
		}
		return false;
	}

	// Loads scene 0 "menu" or level 1 to 15 afresh.
	public virtual void Load(int level)
	{
		GameObject.scene.Clear();
		Application.loadedLevel = level;
		Application.levelToLoad = null;
		this.menu = null;
		this.overlay = null;
		if (level > 0)
		{
			this.leftRight = new GameObject("Left(Right");
			this.throttleBrake = new GameObject("throttle_brake");
			this.motorcycle = new GameObject("Motorcycle");
			this.motorcycle.AddComponent<Rigidbody>();
			return;
		}
		GameObject background = Host.Button("background", null, 0f, 0f, 800f, 480f);
		this.menu = background.AddComponent<tapToPlay>();
		this.menu.mainMenuGameObject = background;
		this.menu.mainMenuTexture = Host.Texture("mainMenu");
		this.menu.mainMenuSelectAMissionTexture = Host.Texture("selectAMission");
		Transform arrows = new GameObject("arrows").transform;
		this.menu.leftArrowGO = Host.Button("leftArrow", arrows, 0f, 200f, 100f, 80f);
		this.menu.rightArrowGO = Host.Button("rightArrow", arrows, 700f, 200f, 100f, 80f);
		this.menu.medalPlaceGO = Host.Button("medalPlace", null, 300f, 160f, 200f, 200f);
		this.menu.lockGO = Host.Button("lock", null, 350f, 210f, 100f, 100f);
		Host.Button("tapHereToPlay", null, 300f, 40f, 200f, 80f);
		this.menu.medals = new Texture2D[15];
		for (int i = 0; i < 15; i++)
		{
			this.menu.medals[i] = Host.Texture("medal" + (i + 1));
		}
		this.menu.Start();
	}

	// What the game's pause button or finish line does: the overlay with that texture on resumeOrNextLevel.
	public virtual void OpenOverlay(Texture2D texture)
	{
		GameObject gameObject = new GameObject("inGameMenu");
		this.overlay = gameObject.AddComponent<inGameMenu>();
		this.overlay.mainMenu = Host.Button("mainMenu", gameObject.transform, 100f, 200f, 150f, 80f);
		this.overlay.resumeOrNextLevel = Host.Button("resumeOrNextLevel", gameObject.transform, 325f, 200f, 150f, 80f);
		this.overlay.restart = Host.Button("restart", gameObject.transform, 550f, 200f, 150f, 80f);
		((GUITexture)this.overlay.resumeOrNextLevel.GetComponent(typeof(GUITexture))).texture = texture;
		this.overlay.resumeTexture = this.resumeTexture;
		this.overlay.Start();
	}

	public virtual string State()
	{
		if (this.menu == null)
		{
			string overlay = "none";
			if (this.overlay != null)
			{
				overlay = ((GUITexture)this.overlay.resumeOrNextLevel.GetComponent(typeof(GUITexture))).texture == this.resumeTexture ? "pause" : "finish";
			}
			return string.Format("scene {0} overlay {1} controls {2} motorcycle {3} currentLevel {4}", Application.loadedLevel, overlay, Host.Shown(this.leftRight.active && this.throttleBrake.active), this.motorcycle.rigidbody.isKinematic ? "frozen" : "free", PlayerPrefs.GetInt("currentLevel"));
		}
		GUITexture medal = (GUITexture)this.menu.medalPlaceGO.GetComponent(typeof(GUITexture));
		return string.Format("scene 0 mode {0} background {1} arrows {2} medal {3} {4} lock {5} alpha {6} currentLevel {7}", this.menu.mode, ((GUITexture)this.menu.mainMenuGameObject.GetComponent(typeof(GUITexture))).texture.name, Host.Shown(this.menu.leftArrowGO.transform.parent.active), this.menu.currentMedalIndex, medal.texture == null ? "none" : medal.texture.name, Host.Shown(((GUITexture)this.menu.lockGO.GetComponent(typeof(GUITexture))).enabled), medal.color.a, PlayerPrefs.GetInt("currentLevel"));
	}

	public static string Shown(bool shown)
	{
		return shown ? "shown" : "hidden";
	}

	public static Texture2D Texture(string name)
	{
		Texture2D texture = new Texture2D();
		texture.name = name;
		return texture;
	}

	// An object with a GUITexture over the given screen pixels, origin bottom left.
	public static GameObject Button(string name, Transform parent, float x, float y, float width, float height)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent;
		gameObject.AddComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
		return gameObject;
	}
}
