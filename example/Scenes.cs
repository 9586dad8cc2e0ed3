/*
 * Builds the game's two scenes for Engine: Register maps each scene name to a builder, and
 * Application.LoadLevel runs the matching builder. A builder runs while Engine is building, so no
 * Awake or OnEnable fires until it returns; every field set here is therefore in place when the
 * scripts wake. Objects placed under the inactive Prefabs root are never woken, found or collided
 * until they are copied with Instantiate.
 */
using UnityEngine;

/// <summary>
/// The game's two scenes, built as their scene files would hold them: objects named as the scripts
/// look them up, with the fields the inspector would set. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The inactive object that holds the loaded scene's prefabs.
	/// </summary>
	public static Transform Prefabs;

	public static void Register ()
	{
		// Register must run before the first LoadLevel, since Engine.Load indexes the builder by
		// name and an unregistered name throws.
		Engine.RegisterScene (Constants.MENU_SCENE, BuildMenuScene);
		Engine.RegisterScene (Constants.GAME_PLAY_SCENE, BuildGamePlay);
	}

	private static void BuildMenuScene ()
	{
		Transform prefabs = NewPrefabs ();
		// TrackId's Awake keeps its object across loads, so a second visit to MenuScene adds
		// another one, and the newest becomes instance.
		Make<TrackId> ("TrackId").trackId = Constants.BG_2048X1536_INDEX;
		Make<GameManager> ("GameManager");
		MakeCamera ();
		// Ads sits under the inactive Prefabs, so its Awake does not run here; Initializer only
		// receives the unwoken object.
		Make<Initializer> ("Initializer").Ads = Make<Ads> ("Ads", prefabs).gameObject;
		Make<AudioSource> ("BackGroundSound").Play ();
		Make<GameCenter> ("GameCenter");
		Make<InApp> ("InApp");

		// The menu track is built under Prefabs, so it stays asleep and invisible to
		// GameObject.Find; Track1, MenuCarCollection and all four collection slots point at this
		// one object.
		GameObject track = Art ("MenuTrack", prefabs).gameObject;
		track.AddComponent<MenuSceneMoveTrack> ();
		track.AddComponent<MenuSceneTrackAllocation> ();
		Make ("EndPoint", track.transform, 0f, Constants.IPAD_TRACK_HEIGHT);

		MenuSceneAnimation animation = Make<MenuSceneAnimation> ("MenuSceneAnimation");
		animation.title = Art ("Title", null, 0f, 6f).gameObject;
		animation.glitter = Art ("Glitter", null, 0f, 6f).gameObject;
		animation.playButton = Art ("PlayButton", null, 0f, -2f).gameObject;
		animation.Track1 = track;
		Make<MenuSceneCars> ("MenuSceneCars").cars = new[] {
			Art ("Car1", null, -3f, 0f).gameObject,
			Art ("Car2", null, 0f, 0f).gameObject,
			Art ("Car3", null, 3f, 0f).gameObject
		};
		Make<MenuCarCollection> ("MenuCarCollection").track = track;
		Make<MenuSceneTrackCollection> ("MenuSceneTrackCollection").tracks = new[] { track, track, track, track };
	}

	private static void BuildGamePlay ()
	{
		Transform prefabs = NewPrefabs ();
		GameManager manager = Make<GameManager> ("GameManager");
		manager.tracks = Make ("Tracks").transform;
		manager.trackCollection = Make<GameSceneTrackCollection> ("GameSceneTrackCollection");
		manager.trackCollection.jungleTracks_1536_2048 = MakeTracks ("JungleTrack", prefabs);
		manager.trackCollection.countrySideTracks_1536_2048 = MakeTracks ("CountrySideTrack", prefabs);
		manager.trackCollection.beachTracks_1536_2048 = MakeTracks ("BeachTrack", prefabs);
		manager.trackCollection.snowTracks_1536_2048 = MakeTracks ("SnowTrack", prefabs);
		MakeCamera ();

		SoundManager sounds = Make<SoundManager> ("SoundManager");
		// AudioSource is not a MonoBehaviour, so Engine never wakes it; these children only exist
		// to be played by SoundManager.
		sounds.gameSceneBackSound = Make<AudioSource> ("GameSceneBackSound", sounds.transform);
		sounds.scoreSound = Make<AudioSource> ("ScoreSound", sounds.transform);
		sounds.fuelWarningSound = Make<AudioSource> ("FuelWarningSound", sounds.transform);
		sounds.accidentSound = Make<AudioSource> ("AccidentSound", sounds.transform);
		// Play runs during the build, so its log line appears before any script wakes.
		Make<AudioSource> ("BackGroundSound").Play ();

		Transform texts = Make ("Texts").transform;
		GameController controller = Make<GameController> ("GameController");
		controller.scoreText = Text ("ScoreText", texts);
		controller.fuelText = Text ("FuelText", texts);
		controller.distanceText = Text ("DistanceText", texts);
		controller.missileText = Text ("MissileText", texts);
		controller.scoreProgressBar = Make<tk2dUIProgressBar> ("FuelBar");

		GameObject playerCar = Art ("PlayerCar", null, 0f, -6f, Constants.TAG_PLAYER_CAR).gameObject;
		// The parent is set before the position, so the world point (0, -7) is stored as the local
		// offset (0, -1) from PlayerCar and follows the car.
		Art ("FireParticle", playerCar.transform, 0f, -7f);
		GamescenButtonHandler buttons = Make<GamescenButtonHandler> ("Buttons");
		buttons.playerCar = playerCar;
		buttons.pauseButton = Art ("PauseButton", buttons.transform, 6f, 9f);
		buttons.pauseSprite = buttons.pauseButton.sprite;
		buttons.playSprite = new Sprite { name = "PlayButton" };
		Art ("RestartButton", buttons.transform, 4f, 9f);
		Art ("MenuButton", buttons.transform, 2f, 9f);

		GameOver gameOver = Make<GameOver> ("GameOver");
		gameOver.highScore = Text ("HighScore", gameOver.transform);
		gameOver.yourScore = Text ("YourScore", gameOver.transform);
		gameOver.highDistance = Text ("HighDistance", gameOver.transform);
		gameOver.yourDistance = Text ("YourDistance", gameOver.transform);
		gameOver.Texts = texts.gameObject;
		// The deactivation is ignored by Engine during the build, and EndBuild skips inactive
		// objects, so GameOver and its texts wake only when something activates them.
		gameOver.gameObject.SetActive (false);
		Fuel fuel = Make<Fuel> ("Fuel");
		fuel.gameController = controller;
		fuel.gameOver = gameOver.gameObject;
		fuel.Buttons = buttons.gameObject;

		Life life = Make<Life> ("Life");
		life.LifeOn = new Sprite { name = "LifeOn" };
		life.LifeOff = new Sprite { name = "LifeOff" };
		// Art gives each icon a sprite of its own name; the loop below replaces it with LifeOn.
		life.LifeSprite = new[] { Art ("Life1", life.transform), Art ("Life2", life.transform), Art ("Life3", life.transform) };
		foreach (SpriteRenderer icon in life.LifeSprite) {
			icon.sprite = life.LifeOn;
		}
		PowerUpGenerator generator = Make<PowerUpGenerator> ("PowerUpGenerator");
		generator.powers = new[] {
			Art ("Shield", prefabs, 0f, 0f, Constants.TAG_SHIELD).gameObject,
			Art ("Invisible", prefabs, 0f, 0f, Constants.TAG_INVISIBLE).gameObject
		};
		generator.missile = Art ("MissilePickUp", prefabs, 0f, 0f, Constants.TAG_MISSILE_CAR).gameObject;
		generator.oilSlick = Art ("OilSlick", prefabs, 0f, 0f, Constants.TAG_OIL_SLICK).gameObject;

		Make<GamePoolManager> ("GamePoolManager");
		Make<Manager> ("Manager");
		Make<GameCenter> ("GameCenter");
		Make<InApp> ("InApp");
		Make<tk2dClippedSprite> ("Instruction").gameObject.AddComponent<Instruction> ();

		// Each obstacle's name equals its tag; its collider keeps the default 0.5 radius that
		// Engine's overlap test uses.
		foreach (string tag in new[] { Constants.TAG_RED_CAR, Constants.TAG_SKYBLUE_CAR, Constants.TAG_WHITE_CAR, Constants.TAG_PIT }) {
			Art (tag, prefabs, 0f, 0f, tag).gameObject.AddComponent<CircleCollider2D> ();
		}
		// Instantiate remaps only references inside the copied hierarchy, so a Missile copy keeps
		// carAccident and flyingScore pointing at these sibling prefabs.
		Missile missile = Art ("Missile", prefabs).gameObject.AddComponent<Missile> ();
		missile.gameObject.AddComponent<CircleCollider2D> ();
		missile.speed = 20f;
		missile.carAccident = Art ("CarAccident", prefabs).gameObject;
		missile.flyingScore = Text ("FlyingScore", prefabs);
		missile.flyingScore.gameObject.AddComponent<FlyingScore> ();
	}

	private static Transform NewPrefabs ()
	{
		GameObject prefabs = Make ("Prefabs");
		prefabs.SetActive (false);
		// Load destroys the previous root because it is not kept, so Prefabs always refers to the
		// current scene's root.
		return Prefabs = prefabs.transform;
	}

	private static void MakeCamera ()
	{
		Make<Camera> ("Main Camera").gameObject.AddComponent<ControllingCameraAspectScript> ();
	}

	/// <summary>
	/// Three track prefabs of a theme, each with the child that is handed to RecycleTrack.
	/// </summary>
	private static GameObject[] MakeTracks (string name, Transform prefabs)
	{
		GameObject[] tracks = new GameObject[3];
		for (int i = 0; i < tracks.Length; i++) {
			tracks[i] = Art (name + (i + 1), prefabs).gameObject;
			tracks[i].AddComponent<Track> ();
			// The checkpoint sits at world y IPAD_TRACK_HEIGHT above a track at the origin, which
			// gives the same local offset.
			Make ("CheckPoint", tracks[i].transform, 0f, Constants.IPAD_TRACK_HEIGHT, Constants.TAG_CHECK_POINT);
		}
		return tracks;
	}

	private static GameObject Make (string name, Transform parent = null, float x = 0f, float y = 0f, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject (name) { tag = tag };
		// The parent is assigned first, so the position below is taken as a world position and
		// converted to an offset from the parent.
		gameObject.transform.parent = parent;
		gameObject.transform.position = new Vector3 (x, y, 0f);
		return gameObject;
	}

	private static T Make<T> (string name, Transform parent = null) where T : Component, new()
	{
		// The object sits at the world origin, not at the parent's position, because Make stores x
		// and y as world coordinates.
		return Make (name, parent).AddComponent<T> ();
	}

	/// <summary>
	/// An object drawn with a blank placeholder sprite.
	/// </summary>
	private static SpriteRenderer Art (string name, Transform parent = null, float x = 0f, float y = 0f, string tag = "Untagged")
	{
		SpriteRenderer renderer = Make (name, parent, x, y, tag).AddComponent<SpriteRenderer> ();
		// Program.Show prints sprites by object name and position, so the sprite only needs a
		// name.
		renderer.sprite = new Sprite { name = name };
		return renderer;
	}

	private static tk2dTextMesh Text (string name, Transform parent)
	{
		tk2dTextMesh text = Make<tk2dTextMesh> (name, parent);
		// The text starts as "0" so each counter is shown before any script writes to it.
		text.text = "0";
		return text;
	}
}
