/*
 * Plays the GamePlay scene through the engine loop and checks what the HUD, tracks, fuel, pause
 * and menu buttons, game-over panel, instruction, lives, missiles, spawners and car pool show.
 * Each test starts with Game.Load, which goes through the menu first, then moves time on with
 * Engine.Play and reads state from GameManager.Instance and the scene's objects. Tests share
 * static state such as PlayerPrefs, Time.timeScale and Screen, which is why Game.cs turns off
 * parallel runs. Tests that depend on stored bests clear PlayerPrefs first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	[Fact]
	public void TracksAreSpawnedOneLengthHigherAndTheOldestRecycled ()
	{
		// Set before loading so the scene builds beach tracks, which the name check below relies
		// on.
		PlayerPrefs.SetInt ("Theme", Constants.BEACH_THEME);
		Game.Load (Constants.GAME_PLAY_SCENE);
		GameSceneTrackCollection collection = GameManager.Instance.trackCollection;
		List<GameObject> tracks = GameManager.Instance.AllocatedTrackList;
		// The scene opens with a single track at the origin, parented under GameManager's tracks
		// transform.
		GameObject first = Assert.Single (tracks);
		Assert.StartsWith ("BeachTrack", first.name);
		Assert.Equal (Vector3.zero, first.transform.position);
		Assert.Same (GameManager.Instance.tracks, first.transform.parent);

		// Recycling from the first track's CheckPoint adds a track one length above it, so 0 +
		// 61.44 puts the second track at 61.44.
		collection.RecycleTrack (tracks[0].transform.FindChild ("CheckPoint").gameObject);
		Assert.Equal (2, tracks.Count);
		Assert.Equal (61.44, tracks[1].transform.position.y, 3);

		// Recycling again keeps the list at two. The oldest track leaves the front, the track at
		// 61.44 moves to index 0, and the new track lands at 61.44 + 61.44 = 122.88. Positions are
		// compared to three decimal places.
		collection.RecycleTrack (tracks[1].transform.FindChild ("CheckPoint").gameObject);
		Assert.Equal (2, tracks.Count);
		Assert.Equal (61.44, tracks[0].transform.position.y, 3);
		Assert.Equal (122.88, tracks[1].transform.position.y, 3);
	}

	[Fact]
	public void HudAddsScoreMissilesAndDistanceAndClampsFuel ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		// One frame lets the scene's scripts run before the HUD and SoundManager are read.
		Engine.Play (Engine.FrameTime);
		GameController hud = Game.Find<GameController> ("GameController");
		AudioSource warning = SoundManager.Instance.fuelWarningSound;

		// SetScore adds rather than sets, so two calls of 50 show 100. Missiles and distance are
		// also checked only after all their calls, against the totals the HUD shows.
		hud.SetScore (50);
		hud.SetScore (50);
		hud.SetMissiles (2);
		hud.SetDistance (5);
		hud.SetDistance (-3);
		Assert.Equal (new[] { "100", "5", "1" }, new[] { hud.scoreText.text, hud.missileText.text, hud.distanceText.text });

		// The values cover a value over the 500 cap, one inside it, the warning edge, one below
		// zero, and one just over the edge again. For 600 the text reads 500 and the bar 1. For -5
		// the text reads 0 and the bar 0. At 20 the warning plays, and at 21 it must stop again.
		foreach (float fuel in new[] { 600f, 250f, 20f, -5f, 21f }) {
			// The manager's Fuel is set as well, so GameManager and the HUD hold the same value.
			GameManager.Instance.Fuel = fuel;
			hud.SetFuel (fuel);
			float clamped = Mathf.Clamp (fuel, 0f, 500f);
			Assert.Equal (clamped.ToString (), hud.fuelText.text);
			Assert.Equal (clamped / 500f, hud.scoreProgressBar.Value);
			Assert.Equal (fuel <= 20f, warning.isPlaying);
		}
	}

	[Fact]
	public void FuelDrainsUntilEmptyThenTheGameIsOver ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Assert.Equal (500f, GameManager.Instance.Fuel);
		Assert.Equal (0, GameManager.Instance.Score);

		float fuel = 500f, time = 0f;
		int drains = 0;
		// Plays 30 * 60 frames and records every frame where the fuel changed. Each drop must be
		// 15 to 19 units and come 2.99 to 5.05 seconds after the previous one, or after the start,
		// with 5 to 10 drops in all.
		for (int frame = 1; frame <= 30 * 60; frame++) {
			Engine.Play (Engine.FrameTime);
			if (GameManager.Instance.Fuel != fuel) {
				Assert.InRange (fuel - GameManager.Instance.Fuel, 15f, 19f);
				Assert.InRange (frame * Engine.FrameTime - time, 2.99f, 5.05f);
				fuel = GameManager.Instance.Fuel;
				time = frame * Engine.FrameTime;
				drains++;
			}
		}
		Assert.InRange (drains, 5, 10);

		// With speed 40 and 1 unit of fuel, six seconds must empty the tank. The game then stops
		// the car, shows GameOver and hides every child of Buttons.
		GameManager.Instance.CarSpeed = 40f;
		GameManager.Instance.Fuel = 1f;
		Engine.Play (6f);
		Assert.True (GameManager.Instance.IsPlayerCarDead);
		Assert.Equal (0f, GameManager.Instance.CarSpeed);
		Assert.NotNull (GameObject.Find ("GameOver"));
		Assert.All (GameObject.Find ("Buttons").transform.Cast<Transform> (), button => Assert.False (button.gameObject.activeSelf));
	}

	[Fact]
	public void GameOverSavesAndShowsTheBestsAndReportsANewBestDistance ()
	{
		// Clearing first keeps out bests written by other tests, so the stored bests are exactly
		// 500 points and a distance of 10.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("HighScore", 500);
		PlayerPrefs.SetInt ("HighDistance", 10);
		Game.Load (Constants.GAME_PLAY_SCENE);
		Engine.Play (Engine.FrameTime);
		GameObject panel = Game.Find<Fuel> ("Fuel").gameOver;
		GameOver gameOver = panel.GetComponent<GameOver> ();

		// Score 300 is below the stored 500, so the high score stays 500. Distance 40 beats 10, so
		// both distance texts read 40, the Texts object stays hidden and the leaderboard holds 40.
		GameManager.Instance.Score = 300;
		GameManager.Instance.Distance = 40;
		panel.SetActive (true);
		Assert.Equal (new[] { "500", "300", "40", "40" }, new[] { gameOver.highScore.text, gameOver.yourScore.text, gameOver.highDistance.text, gameOver.yourDistance.text });
		Assert.False (gameOver.Texts.activeSelf);
		Assert.Contains ("Leaderboard LEADERBOARD_ID: 40", Game.Output (GameCenter.ShowLeaderBoard));

		// Deactivating and activating again makes the panel compare afresh. Here 600 beats 500
		// while 5 stays under 40, and both bests end up in PlayerPrefs.
		panel.SetActive (false);
		GameManager.Instance.Score = 600;
		GameManager.Instance.Distance = 5;
		panel.SetActive (true);
		Assert.Equal (new[] { "600", "40" }, new[] { gameOver.highScore.text, gameOver.highDistance.text });
		Assert.Equal (new[] { 600, 40 }, new[] { PlayerPrefs.GetInt ("HighScore"), PlayerPrefs.GetInt ("HighDistance") });
	}

	[Fact]
	public void PauseFreezesTimeAndFuelAndResumeRestoresThem ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Engine.Play (Engine.FrameTime);
		GameObject buttons = GameObject.Find ("Buttons");
		GamescenButtonHandler handler = buttons.GetComponent<GamescenButtonHandler> ();
		Renderer fire = handler.playerCar.transform.FindChild ("FireParticle").renderer;

		// Both speeds are run so the fire check after resuming can tell them apart.
		foreach (string speed in new[] { Constants.LOW_SPEED, Constants.HIGH_SPEED }) {
			GameManager.Instance.SpeedType = speed;
			// The same message pauses here and, further down, resumes.
			buttons.SendMessage ("OnPauseButtonClicked");
			float fuel = GameManager.Instance.Fuel;
			// Ten seconds of play with timeScale at 0 must leave the fuel untouched.
			Engine.Play (10f);
			Assert.Equal (0f, Time.timeScale);
			Assert.Equal (fuel, GameManager.Instance.Fuel);
			Assert.Same (handler.playSprite, handler.pauseButton.sprite);
			Assert.False (fire.enabled);

			buttons.SendMessage ("OnPauseButtonClicked");
			Assert.Equal (1f, Time.timeScale);
			Assert.Same (handler.pauseSprite, handler.pauseButton.sprite);
			// The car's fire particle comes back only at high speed.
			Assert.Equal (speed == Constants.HIGH_SPEED, fire.enabled);
		}
	}

	[Fact]
	public void ButtonsRestartGoToMenuRateAndShowFreeGames ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Engine.Play (Engine.FrameTime);
		GameManager before = GameManager.Instance;
		// Pausing first sets timeScale to 0, so the check below shows that restarting puts it back
		// to 1.
		GameObject.Find ("Buttons").SendMessage ("OnPauseButtonClicked");

		// Restart reloads GamePlay, which brings a new GameManager instance.
		GameObject.Find ("Buttons").SendMessage ("OnRestartButtonClicked");
		Assert.Equal (Constants.GAME_PLAY_SCENE, Application.loadedLevelName);
		Assert.NotSame (before, GameManager.Instance);
		Assert.Equal (1f, Time.timeScale);

		// Rate and FreeGames are checked by what they write to the console, captured by
		// Game.Output.
		Assert.Contains ("market://details?id=com.spy.car.road.riot.traffic.rivals", Game.Output (() => GameObject.Find ("Buttons").SendMessage ("OnRate")));
		Assert.Contains ("Ads: showing more apps", Game.Output (() => GameObject.Find ("Buttons").SendMessage ("OnFreeGames")));

		// The menu button loads MenuScene, and its MenuSceneAnimation object shows the menu is up.
		GameObject.Find ("Buttons").SendMessage ("OnMenuButtonClicked");
		Assert.Equal (Constants.MENU_SCENE, Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("MenuSceneAnimation"));
	}

	[Fact]
	public void InstructionOpensFromTheCentreAndClosesTwiceThenStaysClosed ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		tk2dClippedSprite instruction = Game.Find<tk2dClippedSprite> ("Instruction");
		int openings = 0;
		bool open = false;

		// Over 20 * 60 frames the clip rectangle must stay centred: x + width / 2 is 0.5 to two
		// places, so a width of 0.4 sits at x 0.3.
		for (int frame = 0; frame < 20 * 60; frame++) {
			Engine.Play (Engine.FrameTime);
			Rect clip = instruction.ClipRect;
			Assert.Equal (0.5, clip.x + clip.width / 2f, 2);
			// An opening counts when the width reaches 0.99 or more while not already open. The
			// open flag stays true until the width falls to 0, so one full open and close counts
			// once.
			if (!open && clip.width >= 0.99f) {
				openings++;
			}
			open = clip.width >= 0.99f || open && clip.width > 0f;
		}

		// There must be exactly two openings, and the instruction must end closed at x 0.5 with
		// width 0.
		Assert.Equal (2, openings);
		Assert.Equal (new[] { 0.5f, 0f }, new[] { instruction.ClipRect.x, instruction.ClipRect.width });
	}

	[Fact]
	public void LifeTurnsOffTheCurrentIconAndResetTurnsAllOn ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Life life = Life.Instance;

		// With two lives, the first two icons show LifeOn and the third shows LifeOff.
		GameManager.Instance.Life = 2;
		life.SetLife ();
		Assert.Equal (new[] { life.LifeOn, life.LifeOn, life.LifeOff }, life.LifeSprite.Select (icon => icon.sprite));

		// ResetLife turns every icon back on, even from zero lives.
		GameManager.Instance.Life = 0;
		life.SetLife ();
		life.ResetLife ();
		Assert.All (life.LifeSprite, icon => Assert.Same (life.LifeOn, icon.sprite));
	}

	[Fact]
	public void MissileDestroysWhatItHitsAndScoresCarsOnly ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Engine.Play (Engine.FrameTime);
		// The missile starts at the origin with a red car 0.5 above it, and 0.4 seconds must be
		// enough for the hit.
		UnityEngine.Object.Instantiate (Game.Prefab ("Missile"), Vector3.zero, Quaternion.identity);
		GameObject car = (GameObject)UnityEngine.Object.Instantiate (Game.Prefab (Constants.TAG_RED_CAR), new Vector3 (0f, 0.5f, 0f), Quaternion.identity);

		Assert.Contains ("Sound AccidentSound plays", Game.Output (() => Engine.Play (0.4f)));
		Assert.False (car.activeInHierarchy);
		// A car hit scores 100 and leaves a red FlyingScore reading 100. It rises and is gone
		// after a further 0.9 seconds.
		Assert.Equal (100, GameManager.Instance.Score);
		tk2dTextMesh flyingScore = Game.Find<tk2dTextMesh> ("FlyingScore(Clone)");
		Assert.Equal ("100", flyingScore.text);
		Assert.Equal (Color.red, flyingScore.color);
		float height = flyingScore.transform.position.y;
		Engine.Play (0.2f);
		Assert.True (flyingScore.transform.position.y > height);
		Engine.Play (0.7f);
		Assert.Null (GameObject.Find ("FlyingScore(Clone)"));

		// The second missile is placed at x 5, away from the first hit. A pit it hits is destroyed
		// without adding to the score.
		UnityEngine.Object.Instantiate (Game.Prefab ("Missile"), new Vector3 (5f, 0f, 0f), Quaternion.identity);
		GameObject pit = (GameObject)UnityEngine.Object.Instantiate (Game.Prefab (Constants.TAG_PIT), new Vector3 (5f, 0.5f, 0f), Quaternion.identity);
		Engine.Play (0.4f);
		Assert.False (pit.activeInHierarchy);
		Assert.Equal (100, GameManager.Instance.Score);
	}

	[Fact]
	public void PowerUpsMissilesAndOilSlicksAppearAsTheirRangesAreMet ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		// With distance at 1500, one oil slick appears within 1.1 seconds. Three seconds later
		// there are one power-up of either kind, one missile car and three oil slicks, and the
		// ranges read 3000, 2000 and 2000.
		GameManager.Instance.Distance = 1500;

		Engine.Play (1.1f);
		Assert.Single (Game.Tagged (Constants.TAG_OIL_SLICK));
		Engine.Play (3f);

		Assert.Single (Game.Tagged (Constants.TAG_SHIELD).Concat (Game.Tagged (Constants.TAG_INVISIBLE)));
		Assert.Single (Game.Tagged (Constants.TAG_MISSILE_CAR));
		Assert.Equal (3, Game.Tagged (Constants.TAG_OIL_SLICK).Length);
		Assert.Equal (new[] { 3000, 2000, 2000 }, new[] { GameManager.Instance.PowerUpRange, GameManager.Instance.MissileRange, GameManager.Instance.OilSlickRange });

		// Raising the distance to 4500 passes the 3000 power-up range, so a second power-up
		// appears and the range moves to 6000.
		GameManager.Instance.Distance = 4500;
		Engine.Play (4f);
		Assert.Equal (2, Game.Tagged (Constants.TAG_SHIELD).Length + Game.Tagged (Constants.TAG_INVISIBLE).Length);
		Assert.Equal (6000, GameManager.Instance.PowerUpRange);
	}

	[Fact]
	public void CarPoolSpawnsTheAddedCarAndReusesADespawnedOne ()
	{
		Game.Load (Constants.GAME_PLAY_SCENE);
		Transform prefab = Game.Prefab (Constants.TAG_RED_CAR).transform;
		// The red car prefab is added as a new pool before anything is spawned from it.
		GamePoolManager.Instance.addCarPrefab (new PrefabPool (prefab));

		Transform car = GamePoolManager.Instance.CarPool.Spawn (prefab, new Vector3 (1f, 2f, 0f), Quaternion.identity);
		Assert.Equal ("RedCar(Clone)", car.name);
		Assert.Equal (new Vector3 (1f, 2f, 0f), car.position);
		// Despawning deactivates the car rather than destroying it. The next Spawn of the same
		// prefab hands back that same transform, active again.
		GamePoolManager.Instance.CarPool.Despawn (car);
		Assert.False (car.gameObject.activeSelf);

		Assert.Same (car, GamePoolManager.Instance.CarPool.Spawn (prefab, Vector3.zero, Quaternion.identity));
		Assert.True (car.gameObject.activeInHierarchy);
	}
}
