// Reads commands from standard input, one a line, runs the game's frames, and prints what a player would see and hear.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// Invariant culture makes float.TryParse read "0.5" and the F2 and F0 formats print with a dot,
// whatever the machine's settings.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
// Engine.Load looks the name up in Engine.Scenes, so Register has to run first.
Engine.Load("MainMenu");
string line;
// Stops at end of input, or once a script has called Application.Quit, which sets HasQuit.
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Any word after the first that is not a number becomes NaN, so bNumbers rejects the whole
	// line: "tap 10 x" gives [10, NaN] and falls through to the usage text.
	float[] n = w.Skip(1).Select(s => float.TryParse(s, out float f) ? f : float.NaN).ToArray();
	bool bNumbers = !n.Any(float.IsNaN);
	RunnerEndless runner = Object.FindObjectOfType<RunnerEndless>();
	// The switch key joins the command and the word count: "tap 240 400" gives "tap/3", and a
	// blank line gives "/0", which reaches the usage text.
	switch (w.FirstOrDefault() + "/" + w.Length)
	{
		case "wait/2" when bNumbers: Scenes.Wait(n[0]); break;
		case "tap/3" when bNumbers: Scenes.Touch(n[0], n[1], 0f, TouchPhase.Began); break;
		case "swipe/2" when bNumbers: Scenes.Swipe(n[0]); break;
		case "key/2": Engine.Key = w[1]; Engine.Frame(); break;
		// The saw's collider is sent to the runner's object alone; in the menu there is no runner,
		// so nothing happens.
		case "hit/1": if (runner != null) Engine.Send("OnTriggerEnter", Object.FindObjectOfType<SawBladeEndless>().GetComponent<Collider>(), runner.gameObject); break;
		case "pause/1": Engine.Send("OnApplicationPause", true); break;
		case "resume/1": Engine.Send("OnApplicationPause", false); break;
		// continue skips Status, so a bad line prints only the usage text.
		default: Console.WriteLine("usage: wait S | tap X Y | swipe DX | key NAME | hit | pause | resume"); continue;
	}
	Status();
}

static void Status()
{
	MainMenu menu = Object.FindObjectOfType<MainMenu>();
	if (menu != null)
	{
		Console.WriteLine("MainMenu: " + MainMenu.g_eMenuState + ", cube " + menu.transform.rotation);
		Console.WriteLine("shows: " + string.Join(", ", new[] { menu.DordelinLogo, menu.LoadingScreen }.Where(g => g.active).Select(g => g.name)
			.Concat(Scenes.Results(menu).Where(t => t.active && t.enabled).Select(t => t.gameObject.name + " " + t.text))
			.Concat(Scenes.Achievements(menu).Where(t => t.transform.position.x > 0f).Select(t => t.gameObject.name + " x " + t.transform.position.x.ToString("F2") + " " + t.font.name))));
		Console.WriteLine("options panel " + menu.OptionsMenu.renderer.material.mainTexture.name + ", sound button " + menu.SoundButton.renderer.material.mainTexture?.name
			+ ", controls button " + menu.ControlsButton.renderer.material.mainTexture?.name);
	}
	else
	{
		// Pool slots start out null, so nulls are skipped in the count.
		int iActive = Scenes.Platforms(Object.FindObjectOfType<PlatformSpawner>()).Count(g => g != null && g.active);
		Console.WriteLine("EndlessLevel: level " + RunnerEndless.iCurrentLevel + ", " + GazzaEndless.iScore + " m, "
			+ (RunnerEndless.bRunnerIsDead ? "dead" : RunnerEndless.bGameIsPaused ? "paused" : "alive")
			+ ", tower " + Scenes.Yaw(Object.FindObjectOfType<TowerRotateWithSwipe>().transform).ToString("F0") + " degrees, " + iActive + " platforms active");
	}
	AudioSource audio = Object.FindObjectOfType<AudioSource>();
	Console.WriteLine((menu != null ? "audio " : "music ") + audio.clip?.name + ", volume " + audio.volume.ToString("F2") + (audio.isPlaying ? ", playing" : ", silent"));
}
