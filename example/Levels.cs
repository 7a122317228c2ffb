/*
 * Builds every scene from code rather than from scene files. Register stores one builder for each
 * level index from 0 to 4 in Player.Levels, and wraps each one so that it prints its index before
 * it builds. Player.Load clears the scene and then calls the stored builder. A few small helpers
 * create and place objects, attach components and return them already typed, and give objects the
 * colliders, cameras, tags and AudioSources that the game scripts rely on.
 */
using UnityEngine;

// The part of each level's scene file: its objects, named and tagged as the scripts look them up, with
// their components and Inspector values, and placeholder art from Resources.Load. Data only.
public static class Levels
{
	public static void Register()
	{
		// Indices 3 and 4 are the two game play levels: 10 passengers with a limit of 850, and 20
		// passengers with a limit of 80.
		System.Action[] levels = { MainMenu, CarSelection, LevelSelection, () => GamePlay(10, 850), () => GamePlay(20, 80) };
		for (int i = 0; i < levels.Length; i++)
		{
			// Copies the index for the lambda to capture, because C# shares one i across every
			// iteration of a for loop; without the copy each entry would call levels[5] and throw.
			int n = i;
			Player.Levels[n] = () =>
			{
				Player.Output("level " + n);
				levels[n]();
			};
		}
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z count from the parent when there is
	/// one; a null parent leaves the object at the top of the scene.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	static T Add<T>(GameObject g) where T : Component
	{
		return (T)g.AddComponent(typeof(T));
	}

	static GameObject Box(GameObject g, float x, float y, float z)
	{
		Add<Collider>(g).size = new Vector3(x, y, z);
		return g;
	}

	static GameObject Camera(string name, float x, float y, float z, string tag)
	{
		GameObject g = Make(name, x, y, z);
		Add<Camera>(g).tag = tag;
		return g;
	}

	static GameObject Car(string name, float x)
	{
		GameObject g = Box(Make(name, x, 1, 0), 2, 1, 4);
		g.tag = "Cars";
		return g;
	}

	/// <summary>
	/// Scripts play their sounds through their own object's AudioSource, so every script object
	/// gets one.
	/// </summary>
	static GameObject Script(string name)
	{
		GameObject g = Make(name, 0, 0, 0);
		Add<AudioSource>(g);
		return g;
	}

	static GUISkin Skin(string path) { return (GUISkin)Resources.Load("GUISkins/" + path, typeof(GUISkin)); }

	static Texture2D Art(string path) { return (Texture2D)Resources.Load(path, typeof(Texture2D)); }

	static AudioClip Sound(string path) { return (AudioClip)Resources.Load("Sounds/" + path, typeof(AudioClip)); }

	static void MainMenu()
	{
		Camera("Main Camera", 0, 0, -10, "MainCamera");
		MainMenuSceneScript menu = Add<MainMenuSceneScript>(Script("MainMenu"));
		menu.skin_button_play = Skin("Main Menu/Button_Play");
		menu.sound_touch = Sound("click");
	}

	static void CarSelection()
	{
		Camera("Main Camera", 0, 0, -10, "MainCamera");
		Add<Timer>(Make("Timer", 0, 0, 0)).interval = 1;
		CarSelectionSceneScript s = Add<CarSelectionSceneScript>(Script("CarSelection"));
		s.cars = new[] { Make("taxi1", 0, 0, 0), Make("taxi2", 0, 0, 0), Make("taxi3", 0, 0, 0) };
		s.texture_loading = Make("loading", 1.5f, 0.5f, 0, null, false);
		s.texture_loading2 = Make("loading2", 1.5f, 0.5f, 0, null, false);
		s.skin_button_next = Skin("Selection Screens/Button_Next");
		s.skin_button_prev = Skin("Selection Screens/Button_Prev");
		s.skin_button_back = Skin("Selection Screens/Button_Back");
		s.skin_button_play = Skin("Selection Screens/Button_Play");
		s.skin_tapToUnlock = Skin("Selection Screens/Button_TapToUnlock");
		s.bar_steering = Art("CarSelection/bar_steering");
		s.texture_lockedStrip = Art("CarSelection/locked_strip");
		s.texture_lock = Art("CarSelection/lock");
		s.sound_touch = Sound("click");
	}

	// The 3D buttons lie on the screen's pixels in front of the camera: tenpassenger's centre is at (250, 240).
	static void LevelSelection()
	{
		Camera("Main Camera", 0, 0, -10, "MainCamera");
		LevelSelectionSceneScript s = Add<LevelSelectionSceneScript>(Script("LevelSelection"));
		s.tenpassenger = Box(Make("tenpassenger", 250, 240, 0), 200, 100, 1);
		s.twentypassenger = Box(Make("twentypassenger", 550, 240, 0), 200, 100, 1);
		s.backButton = Box(Make("back", 80, 420, 0), 100, 60, 1);
		s.loading = Make("loading", 0, 0, 0, null, false);
		s.sound_touch = Sound("click");
	}

	// The taxi starts at the road's start facing along z; passenger i waits at z = 20 + 40i and wants to go 20 further on.
	static void GamePlay(int passengers, int timelimit)
	{
		// This second camera is left Untagged so Camera.main still finds the first one, and it
		// sits 1000 units below the road to hold the pause and licence dialogs.
		GameObject cam = Camera("Main Camera", 0, 6, -10, "MainCamera");
		GameObject hcamera = Camera("hcamera", 0, -1000, 0, "Untagged");
		Add<SmoothFollow>(cam);
		GamePlayScript game = Add<GamePlayScript>(cam);
		game.pausedalog = Make("pause", 0, 0, 0, hcamera);
		// With no rotation, resume lies at world (400, -700, 10), so a mouse position of (400,
		// 300) seen from hcamera starts its ray at (400, -700, 0) and runs along z into this 200
		// by 60 box.
		game.resume = Box(Make("resume", 400, 300, 10, game.pausedalog), 200, 60, 1);
		game.mainmenu = Box(Make("Mainmenu", 400, 220, 10, game.pausedalog), 200, 60, 1);
		game.restart = Box(Make("restart", 400, 140, 10, game.pausedalog), 200, 60, 1);
		Add<Dailogesbutton>(game.resume);
		Add<Dailogesbutton>(game.mainmenu);
		Add<Dailogesbutton>(game.restart);
		Add<check>(game.mainmenu);
		// The dialog is hidden only after its buttons are built and given their components, and
		// hiding the parent hides the buttons with it.
		game.pausedalog.SetActive(false);
		game.Licence = Make("Licence", 0, 0, 0, hcamera, false);
		game.Ok = Box(Make("Ok", 400, 100, 10, game.Licence), 200, 60, 1);
		game.loading = Make("loading", 0, 0, 0, null, false);

		GameObject taxi = Car("taxi1", 0);
		Make("Mainpivot", 0, 0.5f, 0, taxi);
		Car("taxi2", -10);
		Car("taxi3", 10);
		// CarController plays this clip through audio.Play once the game starts.
		Add<AudioSource>(taxi).clip = Sound("car1");
		Detection detection = Add<Detection>(taxi);
		Destination destination = Add<Destination>(taxi);
		Add<CarController>(taxi);
		Add<Rotation>(taxi);
		Add<CollisionDetection>(taxi);
		detection.Passengers = new GameObject[passengers];
		destination.Endingpoints = new GameObject[passengers];
		for (int i = 0; i < passengers; i++)
		{
			// With 10 passengers the last one waits at z 380, and its destination lies at z 400.
			detection.Passengers[i] = Box(Make("passenger" + (i + 1), 0, 0.4f, 20 + 40 * i), 4, 0.8f, 4);
			Add<Animation>(Make("walker", 0, 0, 0, detection.Passengers[i])).clip = "walking animation";
			destination.Endingpoints[i] = Box(Make("destination" + (i + 1), 0, 0.4f, 40 + 40 * i), 4, 0.8f, 4);
			Add<Animation>(Make("walker", 0, 0, 0, destination.Endingpoints[i], false)).clip = "walking animation";
			// Each destination starts hidden, and its walker is also built inactive.
			destination.Endingpoints[i].SetActive(false);
		}
		destination.totalpassengers = passengers;
		detection.timelimit = timelimit;
		// One indicator object is shared by both scripts, and as the taxi's child it rides 3 units
		// above the taxi.
		detection.indicate = destination.indicate = Make("indicate", 0, 3, 0, taxi, false);
		detection.warning = Make("warning", 0, 0, 0, null, false);
		destination.MoneyIndication = Make("MoneyIndication", 0, 0, 0, null, false);
		GameObject light = Make("light", 0, 50, 0);
		Add<Light>(light);
		Add<Lightcontrol>(light);
	}
}
