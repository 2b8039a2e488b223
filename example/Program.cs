// Plays the engine's part as text: builds the objects of a scene, runs frames of 0.1 s and feeds
// taps and contacts read from standard input, a line a frame (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The objects of the current scene: Build clears and refills this list, Find searches it by
	/// name, and Frame runs each object in it.
	/// </summary>
	public static List<GameObject> scene = new List<GameObject> ();

	public static void Main (string[] args)
	{
		// The scene comes from the first argument, or is "Menu" when there is none. Reading stops
		// at the end of input, or once a script has called Application.Quit.
		Build (args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) Play (line);
	}

	public static GameObject Find (string name)
	{
		// Gives the first object with that name, or null when there is none. Play relies on that
		// null to reject a line naming an unknown object.
		return scene.Find (gameObject => gameObject.name == name);
	}

	static GameObject Add (string name, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject (name) { tag = tag };
		scene.Add (gameObject);
		return gameObject;
	}

	/// <summary>
	/// A clip carries only a name, which AudioSource prints in its sound lines.
	/// </summary>
	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	public static void Build (string level)
	{
		Console.WriteLine ("Scene " + level);
		// A name that matches no branch below, such as "Motor", leaves the scene empty apart from
		// the printed line.
		scene.Clear ();
		if (level == "Menu")
		{
			GameObject menu = Add ("Menu");
			menu.AddComponent<AudioSource> ();
			menu.AddComponent<tap> ().Sonido = Clip ("Sonido");
			GameObject record = Add ("Record");
			record.AddComponent<TextMesh> ().text = "Record";
			record.AddComponent<Record> ();
		}
		if (level == "Tutorial") Add ("Tutorial").AddComponent<Level1Starter> ();
		if (level == "Ads")
		{
			Add ("Banner").AddComponent<Banner> ();
			Add ("MotorLoader").AddComponent<MotorLoader> ();
		}
		// "Level5" gives n = 5. "Level" alone or "LevelX" fails TryParse and adds nothing.
		if (level.StartsWith ("Level") && int.TryParse (level.Substring (5), out int n))
		{
			GameObject label = Add ("Level");
			label.AddComponent<TextMesh> ();
			label.AddComponent<Level> ().LEVEL = n;
			// AddComponent returns the TextMesh, whose gameObject is the new "Attempts" object, so
			// Attempts sits beside its label.
			Add ("Attempts").AddComponent<TextMesh> ().gameObject.AddComponent<Attempts> ();

			GameObject cuerpo = Add ("PlayerCuerpo");
			cuerpo.AddComponent<Animator> ();
			cuerpo.AddComponent<PlayerCuerpoS> ();
			GameObject player = Add ("Player", "Player");
			player.AddComponent<AudioSource> ();
			player.AddComponent<Rigidbody> ();
			PlayerA playerA = player.AddComponent<PlayerA> ();
			playerA.PlayerCuerpo = cuerpo;
			playerA.Hit = Clip ("Hit");
			playerA.Jump1 = Clip ("Jump1");
			playerA.Jump2 = Clip ("Jump2");

			GameObject ball = Add ("Ball", "Ball");
			ball.AddComponent<AudioSource> ();
			ball.AddComponent<Rigidbody> ();
			PelotaPrueba pelota = ball.AddComponent<PelotaPrueba> ();
			pelota.Bote = Clip ("Bote");
			pelota.Palo = Clip ("Palo");
			pelota.Parada = Clip ("Parada");
			// The tests read these three numbers back as the ball's velocity, (-20, 8, 3), once
			// Pasador's Lanza has run.
			pelota.VelX = -20;
			pelota.VelY = 8;
			pelota.VelZ = 3;
			GameObject pasador = Add ("Pasador");
			pasador.AddComponent<Animator> ();
			PASADOR pase = pasador.AddComponent<PASADOR> ();
			// With a one-second wait, the tests find Centra still off after 0.5 s and on after 1.1
			// s.
			pase.TiempoEspera = 1;
			pase.Pelota = ball;

			GameObject portero = Add ("Portero", "Portero");
			portero.AddComponent<Animator> ();
			portero.AddComponent<Portero> ();
			Detec izq = Add ("DetecIzq").AddComponent<Detec> ();
			izq.Portero = portero;
			izq.Izq = true;
			Detec der = Add ("DetecDer").AddComponent<Detec> ();
			der.Portero = portero;
			der.Der = true;
			Detec up = Add ("DetecUp").AddComponent<Detec> ();
			up.Portero = portero;
			up.Up = true;

			GameObject particulas = Add ("Particulas");
			particulas.AddComponent<ParticleSystem> ();
			particulas.AddComponent<Particulas> ();
			GameObject canvas = Add ("MyCanvas");
			canvas.AddComponent<Animator> ();
			canvas.AddComponent<MyCanvas> ();
			GameObject gol = Add ("Gol");
			gol.AddComponent<AudioSource> ();
			DetectorGol detector = gol.AddComponent<DetectorGol> ();
			detector.Gol = Clip ("Gol");
			detector.Level = n;
			detector.Particulas = particulas;
			detector.MyCanvas = canvas;
			Add ("Fallo").AddComponent<DetectorFallo> ();
		}
		// Start goes out only once every object is in place. The loop runs over a copy, so it is
		// unaffected if the list changes during a call.
		foreach (GameObject gameObject in scene.ToArray ()) gameObject.SendMessage ("Start");
	}

	// Time and input, then each object's frame; then the scene a script asked for, if any.
	static void Frame (bool down, bool held, bool escape)
	{
		Input.buttonDown = down;
		Input.button = held;
		Input.escape = escape;
		Time.deltaTime = 0.1f;
		// Each frame adds 0.1 s to the shared clock that WaitForSeconds compares against.
		Time.time += Time.deltaTime;
		foreach (GameObject gameObject in scene.ToArray ()) gameObject.Frame ();
		string level = Application.levelToLoad;
		// The request is cleared before Build, so a Start in the new scene that asks for another
		// scene is kept for the next frame rather than wiped.
		Application.levelToLoad = null;
		if (level != null) Build (level);
	}

	public static void Play (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Only exact matches count: "tap" is a press's first frame (down and held), "hold" is held
		// only, "esc" is escape only.
		if (line == "tap") Frame (true, true, false);
		else if (line == "hold") Frame (false, true, false);
		else if (line == "esc") Frame (false, false, true);
		else if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			for (int frame = 0; frame < seconds * 10; frame++) Frame (false, false, false);
		else if (words.Length >= 2 && words.Length <= 4 && Find (words[0]) is GameObject target && Send (target, words)) Frame (false, false, false);
		else Console.WriteLine ("Can't use: " + line);
	}

	// The message as an animation event, a button (no tag), a trigger (tag) or a collision (tag and speed).
	static bool Send (GameObject target, string[] words)
	{
		object value = null;
		// The contact object is named and tagged with the third word and is never added to the
		// scene.
		if (words.Length > 2) value = new GameObject (words[2]) { tag = words[2] }.AddComponent<Collider> ();
		if (words.Length > 3)
		{
			// A speed that is not a number rejects the whole line.
			if (!float.TryParse (words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float speed)) return false;
			// The speed is on x alone, so the magnitude equals it: "Ball OnCollisionEnter Palo 50"
			// gives (50, 0, 0), magnitude 50.
			value = new Collision { gameObject = ((Collider)value).gameObject, relativeVelocity = new Vector3 (speed, 0, 0) };
		}
		try
		{
			// The result is false when no script has the method. Any exception, whether from the
			// script or from an argument of the wrong type, also rejects the line, and no frame
			// runs.
			return target.SendMessage (words[1], value);
		}
		catch (Exception)
		{
			return false;
		}
	}
}
