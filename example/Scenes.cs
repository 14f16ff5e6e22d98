// The start plays the Unity engine's part: it builds the two scenes in code, as the editor's scene files would hold them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each scene is made from bare objects and components holding the fields the scripts read; the
/// helpers below let the host and tests read the scenes back and feed in a frame of input.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// These names are the keys that Engine.Load and Application.LoadLevel take.
		Engine.Scenes["MainMenu"] = BuildMainMenu;
		Engine.Scenes["EndlessLevel"] = BuildEndlessLevel;
	}

	public static void BuildMainMenu()
	{
		MainMenu menu = Add<MainMenu>("Menu Cube");
		menu.gameObject.AddComponent<AudioSource>();
		// Fills the public texture, font, clip and text fields first, so the Results texts exist
		// for the loop below and OptionsMenuControlsGfx exists for the panel.
		Placeholders(menu);
		menu.fTime = 3f;
		menu.TitleRotation = Rotation(0f);
		menu.OptionsRotation = Rotation(90f);
		menu.ResultsRotation = Rotation(-90f);
		menu.ControlsRotation = Rotation(180f);
		menu.transform.rotation = menu.TitleRotation.rotation;
		menu.OptionsMenu = Add<Renderer>("Options Menu").gameObject;
		menu.OptionsMenu.renderer.material.mainTexture = menu.OptionsMenuControlsGfx;
		menu.SoundButton = Add<Renderer>("Sound Button").gameObject;
		menu.ControlsButton = Add<Renderer>("Controls Button").gameObject;
		menu.DordelinLogo = new GameObject("Dordelin Logo");
		menu.LoadingScreen = new GameObject("Loading Screen");
		menu.LoadingScreen.active = false;
		foreach (GUIText t in Results(menu)) t.active = false;
		// Positions are screen fractions; the tests' Tap scales them by the screen size, so Play
		// at (0.5, 0.5) becomes pixel (240, 400).
		menu.PlayButtonDetectionArea = Add<GUITexture>("Play", 0.5f, 0.5f);
		menu.OptionsButtonDetectionArea = Add<GUITexture>("Options", 0.5f, 0.3f);
		menu.BackButtonDetectionArea = Add<GUITexture>("Back", 0.5f, 0.1f);
		menu.CreditsButtonDetectionArea = Add<GUITexture>("Credits", 0.5f, 0.25f);
		menu.AchievementsButtonDetectionArea = Add<GUITexture>("Achievements", 0.5f, 0.4f);
		menu.ControlsButtonDetectionArea = Add<GUITexture>("Controls", 0.5f, 0.55f);
		menu.SoundButtonDetectionArea = Add<GUITexture>("Sound", 0.5f, 0.7f);
	}

	public static void BuildEndlessLevel()
	{
		Transform tower = Add<TowerRotateWithSwipe>("Tower").transform;
		tower.gameObject.AddComponent<MoveTowerTexture>();
		tower.gameObject.AddComponent<Renderer>();
		PlatformSpawner spawner = Add<PlatformSpawner>("Platform Spawner");
		spawner.PlatformV1 = Platform("Platform_v1", tower);
		spawner.PlatformV2 = Platform("Platform_v2", tower);
		spawner.PlatformV3 = Platform("Platform_v3", tower);
		spawner.PlatformV4 = Platform("Platform_v4", tower);
		// Each pool has four slots, which stay null until filled.
		spawner.PlatformV1Array = new GameObject[4];
		spawner.PlatformV2Array = new GameObject[4];
		spawner.PlatformV3Array = new GameObject[4];
		spawner.PlatformV4Array = new GameObject[4];
		// The saw starts at height 80, below the platform templates at 100.
		SawBladeEndless saw = Add<SawBladeEndless>("Saw Blade", 0f, 80f);
		saw.Tower = tower;
		saw.fMultiplier = 10f;
		saw.fRotateSpeed = 360f;
		saw.gameObject.AddComponent<Collider>();
		Add<RotatePickup>("Pickup", 0f, 40f).fRotateSpeed = 90f;
		Add<RasterBars>("Raster Bars").gameObject.AddComponent<Renderer>();
		MusicControllerEndless music = Add<MusicControllerEndless>("Music");
		music.gameObject.AddComponent<AudioSource>();
		Placeholders(music);
		Add<RunnerEndless>("Runner");
	}

	public static GUIText[] Results(MainMenu menu)
	{
		return new[] { menu.ScoreResults, menu.HighScoreResults, menu.TotalScoreResults, menu.TotalRunsResults };
	}

	public static GUIText[] Achievements(MainMenu menu)
	{
		return new[] { menu.ISeeRedText, menu.IFeelBlueText, menu.IntoTheDarknessText, menu.OutForAJogText, menu.TrackStarText,
			menu.MarathonManText, menu.CenturionText, menu.DeterminationText, menu.HumptyText, menu.SuperGazText };
	}

	public static GameObject[] Platforms(PlatformSpawner spawner)
	{
		// All sixteen slots, in pool order V1 to V4; empty slots stay null.
		return spawner.PlatformV1Array.Concat(spawner.PlatformV2Array).Concat(spawner.PlatformV3Array).Concat(spawner.PlatformV4Array).ToArray();
	}

	public static void Wait(float fSeconds)
	{
		// At 30 frames a second, 2.9 s runs 87 frames, and zero or a negative time runs none.
		for (int i = 0; i < Math.Round(fSeconds * 30); i++) Engine.Frame();
	}

	public static void Swipe(float fDx)
	{
		// Integer halves of the default 480×800 screen put the touch at (240, 400).
		Touch(Screen.width / 2, Screen.height / 2, fDx, TouchPhase.Moved);
	}

	// One frame with a touch at screen pixel (x, y) that moves by dx sideways.
	public static void Touch(float x, float y, float dx, TouchPhase phase)
	{
		// Frame clears the touches at its end, so they last for this one frame.
		Input.touches = new[] { new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0f), phase = phase } };
		Engine.Frame();
	}

	// The angle around the upright axis, in degrees, of a transform that turns only around it.
	public static float Yaw(Transform t)
	{
		// A turn of θ about y has y = sin(θ/2) and w = cos(θ/2). For 90°, y = w ≈ 0.707, atan2
		// gives 45° and doubling gives 90°. The result lies in (-360, 360].
		return (float)(2 * Math.Atan2(t.rotation.y, t.rotation.w) * 180 / Math.PI);
	}

	static T Add<T>(string name, float x = 0f, float y = 0f) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		return go.AddComponent<T>();
	}

	static Transform Rotation(float fDegrees)
	{
		Transform t = new GameObject("Rotation").transform;
		t.rotation = Quaternion.Euler(0f, fDegrees, 0f);
		return t;
	}

	static GameObject Platform(string name, Transform tower)
	{
		PlatformEndless platform = Add<PlatformEndless>(name, 0f, 100f);
		platform.Tower = tower;
		// Inactive, so Engine gives its scripts no Start or Update.
		platform.gameObject.active = false;
		return platform.gameObject;
	}

	// Blank placeholders for the script's art, fonts, sounds and texts, each named after its field.
	static void Placeholders(MonoBehaviour script)
	{
		// GetFields with no flags returns only public fields, so private ones are left unset; each
		// field is matched by its exact type.
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D(f.Name));
			if (f.FieldType == typeof(Font)) f.SetValue(script, new Font(f.Name));
			// Clips whose names end in Speech get a length of 2 s, and all others 120 s.
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name, f.Name.EndsWith("Speech") ? 2f : 120f));
			// Each text gets its own object at the origin, named after the field.
			if (f.FieldType == typeof(GUIText)) f.SetValue(script, Add<GUIText>(f.Name));
		}
	}
}
