// The host's part: builds the demo scene in code, then runs one frame for each command typed.
using System;
using System.Globalization;
using UnityEngine;

public static class Demo
{
	/// <summary>
	/// The length in seconds of every frame a command runs, except the frame of wait, which lasts
	/// the seconds typed.
	/// </summary>
	const float Frame = 1 / 60f;

	public static void Main ()
	{
		// Numbers printed through the current culture, such as the positions shown by screen, then
		// use a decimal point on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Build();
		// Reads until the input ends, when ReadLine returns null.
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Build ()
	{
		// Reset empties the scene first, so Build can be called again, as the tests do, without
		// the last scene's objects.
		PlayerLoop.Reset();
		// The size is set again because a test may have changed it, for example to a width of
		// 1600.
		Screen.width = 800;
		Screen.height = 600;

		GameObject santa = new GameObject("Santa");
		santa.AddComponent<Animation>();
		santa.AddComponent<animation_blend>();
		new GameObject("Ground").AddComponent<rotation>();

		SantaAnimationMenu menu = new GameObject("Menu").AddComponent<SantaAnimationMenu>();
		menu.rotateTex = Blank("rotate");
		menu.heightTex = Blank("height");
		menu.zoomTex = Blank("zoom");
		new GameObject("Cloud 1").AddComponent<clouds>();
		new GameObject("Cloud 2").AddComponent<clouds>();

		PreviewScript weather = new GameObject("Weather").AddComponent<PreviewScript>();
		weather.rainPrefab = new GameObject("Rain");
		weather.snowPrefab = new GameObject("Snow");
		// Rain starts active and Snow inactive; the tests expect each left click to swap them.
		weather.snowPrefab.SetActive(false);

		GameObject emitter = new GameObject("Emitter");
		// The tests expect a hit only from a particle whose energy is above this after the frame's
		// aging.
		emitter.AddComponent<ParticleEmitter>().maxEnergy = 2;
		emitter.AddComponent<ParticleHit>();
		GameObject splash = new GameObject("Splash");
		// Taken out of the scene, the splash only serves as the template copied into the
		// Splash(Clone) objects, and gets no frame calls of its own.
		PlayerLoop.objects.Remove(splash);
		emitter.AddComponent<SplashScript_Legacy>().splash = splash.transform;

		AdsInterstitial ad = new GameObject("Ad").AddComponent<AdsInterstitial>();
		ad.StartAwake = true;
		ad.ads = new[] { Ad("Sleigh", "https://example.com/sleigh"), Ad("Presents", "https://example.com/presents") };
		ad.buttonExit = Blank("exit");
		// These are percentages of the screen: on 800 by 600 the exit texture is drawn at (640,
		// 60, 80, 60).
		ad.buttonExitRect = new AdsInterstitial.ExitClass { x = 80, y = 10, width = 10, height = 10 };

		GameObject connect = new GameObject("Connect");
		connect.AddComponent<JSUseExample>();
		connect.AddComponent<PlayService>();
	}

	static Texture2D Blank (string name)
	{
		return new Texture2D { name = name };
	}

	static AdsInterstitial.AdsClass Ad (string name, string url)
	{
		return new AdsInterstitial.AdsClass { name = name, url = url, picture = Blank(name), x = 25, y = 25, width = 50, height = 50 };
	}

	/// <summary>Carries out one typed command; every command but screen is one frame.</summary>
	public static void Command (string line)
	{
		// Repeated spaces give no empty words; a blank line gives no words at all and the verb "".
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = word.Length > 0 ? word[0] : "";
		// n is indexed like word, so n[i] is the number in word[i]; n[0] stays unused.
		float[] n = new float[word.Length];
		bool numbers = true;
		for (int i = 1; i < word.Length; i++)
			numbers &= float.TryParse(word[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
		if (verb == "key" && word.Length == 2 && word[1].Length == 1) {
			string name = word[1].ToUpperInvariant();
			if (Enum.TryParse(char.IsDigit(name[0]) ? "Alpha" + name : name, out KeyCode key)) Input.keysDown.Add(key);
			PlayerLoop.Frame(Frame);
		} else if (!numbers) {
			// A word that is not a number prints help and runs no frame.
			Help();
		} else if ((verb == "click" || verb == "touch") && word.Length == 3) {
			// Unity reports a tap as a left click too.
			if (verb == "touch") Input.touches = new[] { new Touch { position = new Vector2(n[1], n[2]), phase = TouchPhase.Began } };
			Input.leftButtonDown = true;
			// Positions count y from the bottom; GUI.Button turns them into GUI space as
			// Screen.height - y.
			Input.mousePosition = new Vector3(n[1], n[2], 0);
			PlayerLoop.Frame(Frame);
		} else if (verb == "particle" && word.Length == 5) {
			ParticleEmitter emitter = PlayerLoop.objects.Find(o => o.name == "Emitter").GetComponent<ParticleEmitter>();
			Particle[] particles = emitter.particles;
			Array.Resize(ref particles, particles.Length + 1);
			particles[^1] = new Particle { energy = n[1], position = new Vector3(n[2], n[3], n[4]) };
			// particles gives a copy, so the grown array has to be set back for the new particle
			// to reach the emitter.
			emitter.particles = particles;
			PlayerLoop.Frame(Frame);
		} else if (verb == "wait" && word.Length == 2) {
			// One frame of the typed length, so deltaTime is the whole wait and not many frames of
			// 1/60 s.
			PlayerLoop.Frame(n[1]);
		} else if (verb == "screen" && word.Length == 1) {
			// screen runs no frame; it prints what the last frame's OnGUI calls drew.
			foreach (string drawn in GUI.drawn) Console.WriteLine("GUI " + drawn);
			foreach (GameObject o in PlayerLoop.objects)
				Console.WriteLine(o.name + (o.activeSelf ? " active" : " inactive") + " at " + o.transform.position + " turned " + o.transform.rotation.eulerAngles);
		} else {
			// Reached by an unknown verb or a wrong number of words.
			Help();
		}
	}

	static void Help ()
	{
		Console.WriteLine("commands: key K (0-9 or a letter) | click X Y | touch X Y | particle E X Y Z | wait S | screen");
	}
}
