/*
 * Loads MenuScene and checks the camera's play-area rectangle for two screen shapes, the tweened
 * title and cars, the scrolling menu track, the initializer, purchases and leaderboard reporting.
 * Time is moved on with Engine.Play, and results are read from scene objects or from console
 * output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The play area is 3:4, or 0.75. A 1080x1920 screen (0.5625) is taller, so the camera keeps
	/// full width and a height of 0.5625 / 0.75 = 0.75, centred at y 0.125. A 2048x1536 screen is
	/// wider, so the width is 0.75 / 1.3333 = 0.5625, centred at x 0.21875.
	/// </summary>
	[Theory]
	[InlineData (1080, 1920, 0f, 0.125f, 1f, 0.75f)]
	[InlineData (2048, 1536, 0.21875f, 0f, 0.5625f, 1f)]
	public void CameraLetterboxesOrPillarboxesThePlayArea (int width, int height, float x, float y, float w, float h)
	{
		// The resolution is set before loading and put back to 1536x2048 after one frame, because
		// Screen is static and other tests expect the portrait size.
		Screen.SetResolution (width, height, true);
		Game.Load (Constants.MENU_SCENE);
		Engine.Play (Engine.FrameTime);
		Screen.SetResolution (1536, 2048, true);

		Rect rect = Game.Find<Camera> ("Main Camera").rect;
		Assert.Equal (new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height });
	}

	[Fact]
	public void TitleGlitterAndPlayButtonAreTweened ()
	{
		Game.Load (Constants.MENU_SCENE);
		MenuSceneAnimation animation = Game.Find<MenuSceneAnimation> ("MenuSceneAnimation");
		Vector3 title = animation.title.transform.position;
		Vector3 playButton = animation.playButton.transform.position;

		// One second of tweens must move the title and the play button and change the glitter's
		// scale away from 1.
		Engine.Play (1f);

		Assert.NotEqual (title, animation.title.transform.position);
		Assert.NotEqual (playButton, animation.playButton.transform.position);
		Assert.NotEqual (1f, animation.glitter.transform.localScale.x);
	}

	[Fact]
	public void EachCarMovesToANewHeight ()
	{
		Game.Load (Constants.MENU_SCENE);
		GameObject[] cars = Game.Find<MenuSceneCars> ("MenuSceneCars").cars;

		Engine.Play (1f);

		// After one second, every car's height must lie between -8.6 and -0.01.
		Assert.All (cars, car => Assert.InRange (car.transform.position.y, -8.6f, -0.01f));
	}

	[Fact]
	public void TrackSpawnsItsSuccessorAtItsEndPointAndDestroysItself ()
	{
		Game.Load (Constants.MENU_SCENE);
		Engine.Play (Engine.FrameTime);
		GameObject first = GameObject.Find ("MenuTrack(Clone)");
		float start = first.transform.position.y;

		// While the first track is above -20.48 it is the only track. Once it passes that point,
		// its successor stands at its EndPoint.
		while (first.transform.position.y >= -20.48f) {
			Assert.Single (UnityEngine.Object.FindObjectsOfType<MenuSceneMoveTrack> ());
			Engine.Play (Engine.FrameTime);
		}
		Assert.True (first.transform.position.y < start);
		MenuSceneMoveTrack successor = UnityEngine.Object.FindObjectsOfType<MenuSceneMoveTrack> ().Last ();
		Assert.Equal (first.transform.FindChild ("EndPoint").position, successor.transform.position);

		// The first track is removed once it reaches -61.44, within 0.4 past that point, leaving
		// the successor as the only MenuTrack(Clone).
		while (first.activeInHierarchy) {
			Engine.Play (Engine.FrameTime);
		}
		Assert.InRange (first.transform.position.y, -61.44f - 0.4f, -61.44f);
		Assert.Same (successor.gameObject, GameObject.Find ("MenuTrack(Clone)"));
	}

	[Fact]
	public void InitializerKeepsOneAdsObjectAndTheScreenAwake ()
	{
		// Ads objects left by earlier tests are destroyed first, so the count below shows that two
		// menu loads still keep only one.
		foreach (Ads ads in UnityEngine.Object.FindObjectsOfType<Ads> ()) {
			UnityEngine.Object.Destroy (ads.gameObject);
		}
		Screen.sleepTimeout = 0;

		Game.Load (Constants.MENU_SCENE);
		Engine.Play (Engine.FrameTime);
		Game.Load (Constants.MENU_SCENE);
		Engine.Play (Engine.FrameTime);

		Assert.Equal ("Ads", Assert.Single (UnityEngine.Object.FindObjectsOfType<Ads> ()).name);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void PurchasesReachTheBillingStandInAndStayUnpaid ()
	{
		Game.Load (Constants.MENU_SCENE);
		InApp inApp = Game.Find<InApp> ("InApp");

		string output = Game.Output (() => {
			inApp.RemoveAdds ();
			inApp.Restore ();
		});

		// Neither the purchase nor the restore completes, and both say so on the console.
		Assert.Contains ("purchase of com.spy.car.road.riot.traffic.rivals.removeads was not completed", output);
		Assert.Contains ("nothing was restored", output);
	}

	[Fact]
	public void ScoresReachTheLeaderboardOnlyAfterSignIn ()
	{
		Game.Load (Constants.MENU_SCENE);
		Engine.Play (Engine.FrameTime);
		// Sign-in is cleared after a second load, and a score of 70 is sent before the next frame.
		// The board is then checked for 50, the score sent after that frame.
		Game.Load (Constants.MENU_SCENE);
		GameCenter.isAuthenticated = false;
		GameCenter.ReportScore (70, "TEST_BOARD");

		Engine.Play (Engine.FrameTime);
		GameCenter.ReportScore (50, "TEST_BOARD");

		Assert.Contains ("Leaderboard TEST_BOARD: 50", Game.Output (GameCenter.ShowLeaderBoard));
	}
}
