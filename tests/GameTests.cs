/*
 * xUnit tests that run the real scripts frame by frame through the engine classes and check what
 * the scenes show. The engine and the scripts keep their state in statics, and PlayerPrefs writes
 * one file, so the tests run one at a time. Each test starts from Menu or Level, which reload a
 * scene and run its first frame so that every Start has run. Input goes in as one-frame touches,
 * keys or Send messages, and Scenes.Wait turns seconds into 30 frames each.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the real scripts in the scenes that example/ builds: the engine stand-in's state is static.
public class GameTests
{
	/// <summary>
	/// Begins a still touch at the area's position, scaled from screen fractions to pixels.
	/// </summary>
	static void Tap(GUITexture area)
	{
		Scenes.Touch(area.transform.position.x * Screen.width, area.transform.position.y * Screen.height, 0f, TouchPhase.Began);
	}

	static MainMenu Menu(MenuState state, int iSound = 0)
	{
		// Prefs and the menu state are set before the load, so the first frame's Start sees them;
		// the tests treat iSound 1 as sound off.
		PlayerPrefs.SetInt("Sound", iSound);
		PlayerPrefs.SetInt("Controls", 0);
		MainMenu.g_eMenuState = state;
		Scenes.Register();
		Engine.Load("MainMenu");
		Engine.Frame();
		return Object.FindObjectOfType<MainMenu>();
	}

	static T Level<T>(float fMetresPerLevel = 100f) where T : Component
	{
		Scenes.Register();
		Engine.Load("EndlessLevel");
		// Set before the first frame, so Start and the first Update already use it.
		Object.FindObjectOfType<RunnerEndless>().fMetresPerLevel = fMetresPerLevel;
		Engine.Frame();
		return Object.FindObjectOfType<T>();
	}

	static void Hit(Collider other)
	{
		Engine.Send("OnTriggerEnter", other, Object.FindObjectOfType<RunnerEndless>().gameObject);
	}

	static Collider Saw { get { return Object.FindObjectOfType<SawBladeEndless>().GetComponent<Collider>(); } }

	/// <summary>
	/// Equal rotations have a dot product of magnitude 1; taking the absolute value counts q and -q
	/// as the same turn.
	/// </summary>
	static void AssertFacing(Transform target, Transform t)
	{
		Quaternion a = target.rotation, b = t.rotation;
		Assert.InRange(Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w), 0.999f, 1.001f);
	}

	// Runs frames until the spawner activates a platform, and returns it.
	static GameObject NextSpawn(PlatformSpawner spawner)
	{
		// 300 frames is 10 s of game time.
		for (int i = 0; i < 300; i++)
		{
			// Platforms already active before the frame are set aside, so only a newly activated
			// one is returned.
			GameObject[] before = Scenes.Platforms(spawner).Where(g => g.active).ToArray();
			Engine.Frame();
			GameObject spawned = Scenes.Platforms(spawner).FirstOrDefault(g => g.active && !before.Contains(g));
			if (spawned != null) return spawned;
		}
		throw new Exception("no platform was spawned");
	}

	[Fact]
	public void StartUpShowsTheLogoThenTheTitleWithSpeechThenMusic()
	{
		MainMenu menu = Menu(MenuState.Idle);
		// With Menu's frame this makes 88 frames, about 2.93 s; 6 more make 94, so the end of the
		// logo falls between the two checks.
		Scenes.Wait(2.9f);
		Assert.True(menu.DordelinLogo.active);
		Scenes.Wait(0.2f);
		Assert.False(menu.DordelinLogo.active);
		Assert.Equal(MenuState.Title, MainMenu.g_eMenuState);
		Assert.Same(menu.WelcomeToBogansRunSpeech, menu.audio.clip);
		Assert.True(menu.audio.isPlaying);
		Scenes.Wait(2.6f);
		Assert.Same(menu.TitleMusic, menu.audio.clip);
		Assert.True(menu.audio.isPlaying);

		// With sound off, the cube stays silent for 200 frames (about 6.7 s) but still gets the
		// title music clip.
		menu = Menu(MenuState.Idle, 1);
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			Assert.False(menu.audio.isPlaying);
		}
		Assert.Same(menu.TitleMusic, menu.audio.clip);
	}

	[Fact]
	public void PlayOnTheTitleShowsTheLoadingScreenAndLoadsTheLevel()
	{
		MainMenu menu = Menu(MenuState.Title);
		Tap(menu.PlayButtonDetectionArea);
		// The level loads at the end of the tap's frame, because Application.LoadLevel only marks
		// it as pending.
		Assert.True(menu.LoadingScreen.active);
		Assert.Equal("EndlessLevel", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsOpensFromTheTitleAndBackReturnsAndSavesTheSettings()
	{
		MainMenu menu = Menu(MenuState.Title);
		Tap(menu.OptionsButtonDetectionArea);
		// 60 frames gives the cube time to finish the turn that AssertFacing checks.
		Scenes.Wait(2f);
		Assert.Equal(MenuState.Options, MainMenu.g_eMenuState);
		AssertFacing(menu.OptionsRotation, menu.transform);
		// A value changed behind the menu's back has to reach the file when Back saves.
		PlayerPrefs.SetInt("Controls", 7);
		Tap(menu.BackButtonDetectionArea);
		Scenes.Wait(2f);
		Assert.Equal(MenuState.Title, MainMenu.g_eMenuState);
		AssertFacing(menu.TitleRotation, menu.transform);
		Assert.Contains("Controls=7", System.IO.File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void CreditsShowOnTheOptionsPanelAndBackReturnsToOptions()
	{
		MainMenu menu = Menu(MenuState.Options);
		Tap(menu.CreditsButtonDetectionArea);
		Scenes.Wait(2f);
		Assert.Equal(MenuState.Credits, MainMenu.g_eMenuState);
		Assert.Same(menu.OptionsMenuCreditsGfx, menu.OptionsMenu.renderer.material.mainTexture);
		AssertFacing(menu.ControlsRotation, menu.transform);
		Tap(menu.BackButtonDetectionArea);
		// Back from the credits is checked without a wait, so the state must change on the tap's
		// own frame.
		Assert.Equal(MenuState.Options, MainMenu.g_eMenuState);
	}

	[Fact]
	public void AchievementsSlideInWithTheEarnedOnesWhiteAndBackSendsThemOut()
	{
		string[] names = { "I See Red", "I Feel Blue", "Into the Darkness", "Out for a Jog", "Track Star", "Marathon Man", "Centurion", "Determination", "Humpty", "Super Gaz" };
		// Odd indices are earned (1), so white fonts are expected at odd places and grey at even
		// ones.
		for (int i = 0; i < names.Length; i++) PlayerPrefs.SetInt(names[i], i % 2);
		MainMenu menu = Menu(MenuState.Options);
		GUIText[] texts = Scenes.Achievements(menu);
		Tap(menu.AchievementsButtonDetectionArea);
		Scenes.Wait(2f);
		Assert.Equal(MenuState.Achievements, MainMenu.g_eMenuState);
		Assert.Same(menu.OptionsMenuAchievementsGfx, menu.OptionsMenu.renderer.material.mainTexture);
		Assert.All(texts, t => Assert.Equal(menu.vTextPosition02, t.transform.position.x, 3));
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i % 2 == 1 ? menu.WhiteFont : menu.GreyFont), texts.Select(t => t.font));
		Tap(menu.BackButtonDetectionArea);
		Assert.Equal(MenuState.Options, MainMenu.g_eMenuState);
		Assert.All(texts, t => Assert.Equal(menu.vTextPosition01, t.transform.position.x, 3));
	}

	[Fact]
	public void TheSoundButtonFlipsTheSoundAndItHoldsWhenTheMenuStartsAgain()
	{
		MainMenu menu = Menu(MenuState.Title);
		Assert.True(menu.audio.isPlaying);
		Tap(menu.OptionsButtonDetectionArea);
		Tap(menu.SoundButtonDetectionArea);
		Assert.False(MainMenu.bSoundEnabled);
		Assert.False(menu.audio.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Same(menu.SoundOffTexture, menu.SoundButton.renderer.material.mainTexture);

		// The static is set back to true, so that only the saved pref, not what is left in memory,
		// can turn the sound off on reload.
		MainMenu.bSoundEnabled = true;
		MainMenu.g_eMenuState = MenuState.Title;
		Engine.Load("MainMenu");
		Engine.Frame();
		menu = Object.FindObjectOfType<MainMenu>();
		Assert.False(MainMenu.bSoundEnabled);
		Assert.False(menu.audio.isPlaying);
		Tap(menu.OptionsButtonDetectionArea);
		Tap(menu.SoundButtonDetectionArea);
		Assert.True(menu.audio.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Same(menu.SoundOnTexture, menu.SoundButton.renderer.material.mainTexture);
	}

	[Fact]
	public void TheControlsButtonFlipsTheControlsAndItHoldsWhenTheMenuStartsAgain()
	{
		MainMenu menu = Menu(MenuState.Options);
		Tap(menu.ControlsButtonDetectionArea);
		Assert.True(TowerRotateWithSwipe.bControlsReverse);
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Assert.Same(menu.ControlsReverseTexture, menu.ControlsButton.renderer.material.mainTexture);

		// As above, only the pref can bring reversed controls back after the reload.
		TowerRotateWithSwipe.bControlsReverse = false;
		Engine.Load("MainMenu");
		Engine.Frame();
		menu = Object.FindObjectOfType<MainMenu>();
		Assert.True(TowerRotateWithSwipe.bControlsReverse);
		Tap(menu.ControlsButtonDetectionArea);
		Assert.False(TowerRotateWithSwipe.bControlsReverse);
		Assert.Equal(0, PlayerPrefs.GetInt("Controls"));
		Assert.Same(menu.ControlsStandardTexture, menu.ControlsButton.renderer.material.mainTexture);
	}

	[Fact]
	public void TheResultsShowTheRunAndBackReturnsToTheTitle()
	{
		// The run figures are statics set before the load; the texts add "m" to the metre figures
		// but not to the run count.
		GazzaEndless.iScore = 42;
		GazzaEndless.iHighScore = 90;
		GazzaEndless.iTotalMetresRun = 300;
		GazzaEndless.iTotalGamesPlayed = 7;
		MainMenu menu = Menu(MenuState.Results);
		GUIText[] texts = Scenes.Results(menu);
		Assert.Equal(new[] { "42m", "90m", "300m", "7" }, texts.Select(t => t.text));
		Assert.All(texts, t => Assert.True(t.active));
		AssertFacing(menu.ResultsRotation, menu.transform);
		Tap(menu.BackButtonDetectionArea);
		Assert.Equal(MenuState.Title, MainMenu.g_eMenuState);
		Assert.All(texts, t => Assert.False(t.active));
	}

	[Fact]
	public void EscapeQuits()
	{
		Engine.HasQuit = false;
		Menu(MenuState.Title);
		Engine.Key = "escape";
		Engine.Frame();
		Assert.True(Engine.HasQuit);
		// HasQuit is static, so it is cleared for the tests that follow.
		Engine.HasQuit = false;
	}

	[Fact]
	public void ASwipeTurnsTheTowerEitherWayButNotWhilePaused()
	{
		Transform tower = Level<TowerRotateWithSwipe>().transform;
		// The assertions expect 10° per pixel: 2 px gives 20°, then 3 px reversed gives 20 - 30 =
		// -10°, and a swipe while paused adds nothing.
		Scenes.Swipe(2f);
		Assert.Equal(20f, Scenes.Yaw(tower), 2);
		TowerRotateWithSwipe.bControlsReverse = true;
		Scenes.Swipe(3f);
		Assert.Equal(-10f, Scenes.Yaw(tower), 2);
		Engine.Send("OnApplicationPause", true);
		Scenes.Swipe(3f);
		Assert.Equal(-10f, Scenes.Yaw(tower), 2);
		// Reset because the static outlives the test.
		TowerRotateWithSwipe.bControlsReverse = false;
	}

	[Fact]
	public void TheTowerTextureScrollsWhileTheRunnerLives()
	{
		Renderer tower = Level<MoveTowerTexture>().renderer;
		Scenes.Wait(1f);
		// Level's frame plus 30 more makes 31 frames of scrolling.
		Assert.Equal(MoveTowerTexture.fScrollSpeed * 31 / 30, tower.material.mainTextureOffset.y, 3);
		Hit(Saw);
		// The offset is read one frame after the hit and must then stay put for a whole second.
		Engine.Frame();
		float fOffset = tower.material.mainTextureOffset.y;
		Scenes.Wait(1f);
		Assert.Equal(fOffset, tower.material.mainTextureOffset.y);
	}

	[Fact]
	public void TheRasterBarsScrollAndThePickupSpins()
	{
		RasterBars bars = Level<RasterBars>();
		RotatePickup pickup = Object.FindObjectOfType<RotatePickup>();
		Scenes.Wait(1f);
		// 31 frames again; the bars' offset is expected to grow by 1 per second.
		Assert.Equal(31f / 30, bars.renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(pickup.fRotateSpeed * 31 / 30, Scenes.Yaw(pickup.transform), 2);
	}

	[Fact]
	public void TheSpawnerPoolsClonesAndSpawnsThemTurnedAndResetsTheFallen()
	{
		PlatformSpawner spawner = Level<PlatformSpawner>();
		GameObject[][] pools = { spawner.PlatformV1Array, spawner.PlatformV2Array, spawner.PlatformV3Array, spawner.PlatformV4Array };
		for (int p = 0; p < 4; p++)
		{
			Assert.Equal(Enumerable.Range(0, 4).Select(i => "Platform_v" + (p + 1) + "_" + i), pools[p].Select(g => g.name));
		}
		Assert.InRange(Scenes.Platforms(spawner).Count(g => g.active), 0, 1);

		GameObject platform = NextSpawn(spawner);
		Quaternion q = platform.transform.rotation;
		// x = z = 0 and y² + w² = 1 mean a pure turn about the upright axis, and y is expected to
		// be non-negative.
		Assert.Equal(new[] { 0f, 0f, 1f }, new[] { q.x, q.z, (float)Math.Round(q.y * q.y + q.w * q.w, 4) });
		Assert.True(q.y >= 0f);

		// Within 10 s the platform is expected to fall away, be turned off and be put back at
		// height 100.
		for (int i = 0; i < 300 && platform.active; i++) Engine.Frame();
		Assert.False(platform.active);
		Assert.Equal(100f, platform.transform.position.y);
	}

	[Fact]
	public void APlatformSitsOnTheTowerComesDownAndTurnsInsideItsLevelsBand()
	{
		// At 0.001 m per level, the first frame's fraction of a metre already caps the level at
		// 10.
		PlatformSpawner spawner = Level<PlatformSpawner>(0.001f);
		Transform tower = Object.FindObjectOfType<TowerRotateWithSwipe>().transform;
		// Moving the tower checks that the platform follows its x and z.
		tower.position = new Vector3(5f, 0f, 3f);
		Transform platform = NextSpawn(spawner).transform;
		float fYaw = Scenes.Yaw(platform);
		Engine.Frame();
		Assert.Equal(10, RunnerEndless.iCurrentLevel);
		Assert.Same(tower, platform.parent);
		Assert.Equal(new[] { 5f, 99f, 3f }, new[] { platform.position.x, platform.position.y, platform.position.z }.Select(f => (float)Math.Round(f, 3)));
		Assert.Equal(new Vector3(10.2f, 0.8f, 10.2f), platform.localScale);
		// IEEERemainder wraps the one-frame yaw change into [-180, 180]; multiplying by 30 gives
		// degrees per second, expected to be between 225 and 250 at level 10.
		Assert.InRange(Math.Abs(Math.IEEERemainder(Scenes.Yaw(platform) - fYaw, 360)) * 30, 224.9, 250);
	}

	[Fact]
	public void TheSawBladeSitsOnTheTowerComesDownAndSpins()
	{
		SawBladeEndless saw = Level<SawBladeEndless>();
		Assert.Same(Object.FindObjectOfType<TowerRotateWithSwipe>().transform, saw.transform.parent);
		Assert.Equal(new Vector3(1.5f, 1f, 1.5f), saw.transform.localScale);
		// After one frame the saw has come down by scroll speed times multiplier over 30, and
		// turned by one frame's share of fRotateSpeed.
		Assert.Equal(80f - MoveTowerTexture.fScrollSpeed * saw.fMultiplier / 30, saw.transform.position.y, 3);
		Assert.Equal(saw.fRotateSpeed / 30, Scenes.Yaw(saw.transform), 2);
	}

	[Fact]
	public void TheMusicChangesTrackAtLevelFourPausesAndStops()
	{
		MainMenu.bSoundEnabled = true;
		// At 10 m per level, level 4 comes within the loop below.
		AudioSource music = Level<MusicControllerEndless>(10f).audio;
		MusicControllerEndless controller = music.GetComponent<MusicControllerEndless>();
		Assert.Same(controller.Track01, music.clip);
		Assert.True(music.isPlaying);
		while (RunnerEndless.iCurrentLevel < 4) Engine.Frame();
		// Half a second after level 4, the first track is at half volume; 0.6 s later the second
		// track plays at full volume.
		Scenes.Wait(0.5f);
		Assert.Same(controller.Track01, music.clip);
		Assert.Equal(0.5f, music.volume, 2);
		Scenes.Wait(0.6f);
		Assert.Same(controller.Track02, music.clip);
		Assert.Equal(1f, music.volume);
		Assert.True(music.isPlaying);
		Engine.Send("OnApplicationPause", true);
		Engine.Frame();
		Assert.False(music.isPlaying);
		Engine.Send("OnApplicationPause", false);
		Engine.Frame();
		Assert.True(music.isPlaying);
		Hit(Saw);
		Engine.Frame();
		Assert.False(music.isPlaying);

		// With sound off, the level's music never starts.
		MainMenu.bSoundEnabled = false;
		music = Level<MusicControllerEndless>().audio;
		Scenes.Wait(1f);
		Assert.False(music.isPlaying);
		MainMenu.bSoundEnabled = true;
	}

	[Fact]
	public void ARunRisesInMetresAndLevelsUntilASawBladeEndsItAndOpensTheResults()
	{
		// These are the saved totals before the run; a 15 m run should make them 15, 65 and 3.
		PlayerPrefs.SetInt("HighScore", 5);
		PlayerPrefs.SetInt("TotalMetresRun", 50);
		PlayerPrefs.SetInt("TotalGamesPlayed", 2);
		// At 1 m per level, the level is 1 plus the metres, capped at 10.
		Level<RunnerEndless>(1f);
		Assert.True(RunnerEndless.bGameIsInPlay);
		Assert.False(RunnerEndless.bRunnerIsDead);
		Assert.Equal(1, RunnerEndless.iCurrentLevel);
		Scenes.Wait(1f);
		// 31 frames give 3 m, and so level 4.
		Assert.Equal(new[] { 3, 4 }, new[] { GazzaEndless.iScore, RunnerEndless.iCurrentLevel });
		Scenes.Wait(4f);
		// 151 frames give 15 m, and 1 + 15 is capped at 10.
		Assert.Equal(new[] { 15, 10 }, new[] { GazzaEndless.iScore, RunnerEndless.iCurrentLevel });
		Hit(Saw);
		Assert.True(RunnerEndless.bRunnerIsDead);
		Assert.False(RunnerEndless.bGameIsInPlay);
		Assert.Equal(new[] { 15, 65, 3 }, new[] { PlayerPrefs.GetInt("HighScore"), PlayerPrefs.GetInt("TotalMetresRun"), PlayerPrefs.GetInt("TotalGamesPlayed") });
		// The 3 s wait is 90 frames: after 87 the level is still loaded, and after 93 the menu has
		// loaded on its results.
		Scenes.Wait(2.9f);
		Assert.Equal("EndlessLevel", Application.loadedLevelName);
		Scenes.Wait(0.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(MenuState.Results, MainMenu.g_eMenuState);
	}

	[Fact]
	public void ATapOnAButtonOfAnotherScreenChangesNothing()
	{
		MainMenu menu = Menu(MenuState.Title);
		// Sound and Back belong to other screens, so on the title they do nothing; the same goes
		// for Play on the options screen.
		Tap(menu.SoundButtonDetectionArea);
		Tap(menu.BackButtonDetectionArea);
		Assert.True(MainMenu.bSoundEnabled);
		Assert.Equal(MenuState.Title, MainMenu.g_eMenuState);
		Tap(menu.OptionsButtonDetectionArea);
		Tap(menu.PlayButtonDetectionArea);
		Assert.Equal(MenuState.Options, MainMenu.g_eMenuState);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ThePausedRunStandsStillOnlyASawBladeEndsItAndAnUnbeatenHighScoreStays()
	{
		Level<RunnerEndless>();
		Scenes.Wait(1f);
		int iScore = GazzaEndless.iScore;
		Engine.Send("OnApplicationPause", true);
		Scenes.Wait(1f);
		Assert.Equal(iScore, GazzaEndless.iScore);
		Engine.Send("OnApplicationPause", false);
		// A collider without a saw blade leaves the run going, well past the 3 s a hit would take.
		Hit(new GameObject("Wall").AddComponent<Collider>());
		Scenes.Wait(3.5f);
		Assert.True(RunnerEndless.bGameIsInPlay);
		Assert.Equal("EndlessLevel", Application.loadedLevelName);

		// A run that scores under the saved high score leaves the high score in place.
		PlayerPrefs.SetInt("HighScore", 1000);
		GazzaEndless.RecordRun();
		Assert.Equal(1000, GazzaEndless.iHighScore);
	}
}
