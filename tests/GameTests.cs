// Scenes are built and played by the example; what the game shows is read from its printed lines.
// The engine stand-in's state is static: no parallel runs.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test reads only its own captured output.
	/// </summary>
	StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// The static state that is reset here is prefs, the quit flag and the clock. Input,
		// levelToLoad and the ad counter carry over, which is why the miss test measures the
		// counter by differences.
		PlayerPrefs.DeleteAll ();
		Application.quit = false;
		Time.time = 0;
		Console.SetOut (output);
	}

	string Play (params string[] lines)
	{
		foreach (string line in lines) Program.Play (line);
		// Returns everything printed so far in the test, not only the output of these lines, so
		// Contains can match text printed earlier.
		return output.ToString ();
	}

	static T Get<T> (string name)
	{
		// A missing name makes Find give null, so Get then throws.
		return Program.Find (name).GetComponent<T> ();
	}

	static int Count (string text, string part)
	{
		// Counts the occurrences of a substring: splitting "xGolyGol" on "Gol" gives 3 pieces, so
		// the count is 2.
		return text.Split (part).Length - 1;
	}

	[Fact]
	public void BannerHoldsTwoSecondsThenLoadsMenu ()
	{
		Program.Build ("Ads");
		Assert.DoesNotContain ("Scene Menu", Play ("wait 1.9"));
		// "wait 1.9" brings the clock to about 1.9 s and "wait 0.2" to about 2.1 s, which brackets
		// the two-second hold.
		Assert.Contains ("Scene Menu", Play ("wait 0.2"));
	}

	[Fact]
	public void MenuResetsAttemptsPlaysSoundsAndTapsOnlyAfterTheIntro ()
	{
		PlayerPrefs.SetInt ("Intentos", 4);
		Program.Build ("Menu");
		Assert.Equal (1, PlayerPrefs.GetInt ("Intentos"));
		Assert.DoesNotContain ("Tutorial", Play ("tap"));
		Assert.Contains ("Menu: sound Sonido at 1", Play ("Menu Sonido1"));
		Assert.Contains ("Menu: Play", Play ("Menu Musica"));
		Assert.Contains ("Scene Tutorial", Play ("Menu Tap", "tap"));
		Program.Build ("Menu");
		Play ("esc");
		Assert.True (Application.quit);
	}

	[Fact]
	public void RecordLabelShowsTheSavedRecordElseKeepsItsText ()
	{
		Program.Build ("Menu");
		Assert.Equal ("Record", Get<TextMesh> ("Record").text);
		PlayerPrefs.SetInt ("Record", 3);
		Program.Build ("Menu");
		Assert.Equal ("Record : 3", Get<TextMesh> ("Record").text);
	}

	[Fact]
	public void TutorialTapLoadsLevel1 ()
	{
		Program.Build ("Tutorial");
		Assert.Contains ("Scene Level1", Play ("tap"));
	}

	[Fact]
	public void LevelLabelsShowLevelAndAttempts ()
	{
		PlayerPrefs.SetInt ("Intentos", 3);
		Program.Build ("Level4");
		// The labels are written during a frame, so one frame runs before they are read.
		Play ("wait 0.1");
		Assert.Equal ("Level 4", Get<TextMesh> ("Level").text);
		Assert.Equal ("Attempts: 3", Get<TextMesh> ("Attempts").text);
	}

	[Fact]
	public void PlayerRunsJumpsWhileHeldPushesOnceAndEscapesToMenu ()
	{
		Program.Build ("Level1");
		Animator cuerpo = Get<Animator> ("PlayerCuerpo");
		Rigidbody player = Get<Rigidbody> ("Player");
		Assert.Contains ("Player: Play", Play ("tap"));
		Assert.True (cuerpo.GetBool ("Fase2"));
		Assert.True (player.velocity.x < 0);
		Assert.Contains ("Player: sound Jump1 at 1", Play ("tap"));
		Assert.True (cuerpo.GetBool ("Fase3"));
		Assert.Equal (10, player.velocity.y);
		Play ("wait 0.2", "hold", "hold", "hold");
		Assert.Equal (30, player.velocity.y);
		float run = player.velocity.x;
		Assert.Contains ("Player: sound Jump2 at 1", Play ("tap"));
		Assert.True (cuerpo.GetBool ("Fase4"));
		// The third jump pushes x once by 800000 * 0.02 = 16000. The taps after it leave the
		// velocity unchanged.
		Assert.Equal (run - 800000 * Time.fixedDeltaTime, player.velocity.x);
		run = player.velocity.x;
		Play ("tap", "tap");
		Assert.Equal (run, player.velocity.x);
		Assert.Contains ("Scene Menu", Play ("esc"));
	}

	[Fact]
	public void PlayerCrashesOnlyIntoCosasOrPorteroAndIgnoresTapsAfter ()
	{
		Program.Build ("Level1");
		Play ("tap", "Player OnCollisionEnter Suelo 5");
		// Landing on "Suelo" is no crash, so the drag stays 0.
		Assert.Equal (0, Get<Rigidbody> ("Player").drag);
		Assert.Contains ("Player: sound Hit at 1", Play ("Player OnCollisionEnter Portero 5"));
		Assert.True (Get<Animator> ("PlayerCuerpo").GetBool ("Chocado"));
		Assert.Equal (4, Get<Rigidbody> ("Player").drag);
		Assert.DoesNotContain ("Jump1", Play ("tap"));
		Program.Build ("Level1");
		Play ("Player OnCollisionEnter Cosas 5");
		Assert.True (Get<PlayerA> ("Player").Chocado);
	}

	[Fact]
	public void PasadorCentersAfterItsWaitAndLanzaKicksTheBall ()
	{
		Program.Build ("Level1");
		// Five frames are 0.5 s, short of the one-second TiempoEspera that Build sets. Six more
		// frames make 1.1 s.
		Play ("wait 0.5");
		Assert.False (Get<Animator> ("Pasador").GetBool ("Centra"));
		Play ("wait 0.6");
		Assert.True (Get<Animator> ("Pasador").GetBool ("Centra"));
		Assert.Contains ("Ball: sound Bote at 1", Play ("Pasador Lanza"));
		Assert.Equal ("(-20, 8, 3)", Get<Rigidbody> ("Ball").velocity.ToString ());
	}

	[Fact]
	public void BallSoundsAtImpactSpeedAndTheNetSilencesTheKeeper ()
	{
		Program.Build ("Level1");
		// The volume is the speed divided by 100: 50 gives 0.5, 20 gives 0.2 and 30 gives 0.3.
		Assert.Contains ("Ball: sound Palo at 0.5", Play ("Ball OnCollisionEnter Palo 50"));
		Assert.Contains ("Ball: sound Bote at 0.2", Play ("Ball OnCollisionEnter Suelo 20"));
		Assert.Contains ("Ball: sound Parada at 0.3", Play ("Ball OnCollisionEnter Portero 30"));
		Play ("Ball OnCollisionEnter Red 30", "Ball OnCollisionEnter Portero 30");
		Assert.Equal (4, Get<Rigidbody> ("Ball").drag);
		Assert.Equal (1, Count (output.ToString (), "Parada"));
	}

	[Fact]
	public void KeeperDivesWhereTheBallEntersADetector ()
	{
		Program.Build ("Level1");
		// Only the Ball tag sets a dive; the Player entering DetecIzq leaves Izq off.
		Play ("DetecIzq OnTriggerEnter Player", "DetecUp OnTriggerEnter Ball");
		Animator portero = Get<Animator> ("Portero");
		Assert.False (portero.GetBool ("Izq"));
		Assert.True (portero.GetBool ("Up"));
		Assert.False (portero.GetBool ("Der"));
	}

	[Fact]
	public void GoalShowsOncePerScene ()
	{
		Program.Build ("Level1");
		// The Player tag is ignored and the second Ball is ignored too, so there is one sound and
		// one particles line.
		Play ("Gol OnTriggerEnter Player", "Gol OnTriggerEnter Ball", "Gol OnTriggerEnter Ball");
		Assert.Equal (1, Count (output.ToString (), "Gol: sound Gol at 1"));
		Assert.Equal (1, Count (output.ToString (), "Particulas: particles on"));
		Assert.True (Get<Animator> ("MyCanvas").GetBool ("Gol"));
	}

	/// <summary>
	/// Rows: a record of 0 counts as none; 2 attempts beat a record of 3; 3 does not beat 3; level
	/// 4 never shows the record screen.
	/// </summary>
	[Theory]
	[InlineData (5, 2, 0, true)]
	[InlineData (5, 2, 3, true)]
	[InlineData (5, 3, 3, false)]
	[InlineData (4, 2, 0, false)]
	public void GoalShowsTheRecordScreenOnlyForANewRecordOnLevel5 (int level, int intentos, int record, bool screen)
	{
		PlayerPrefs.SetInt ("Intentos", intentos);
		PlayerPrefs.SetInt ("Record", record);
		Program.Build ("Level" + level);
		Play ("Gol OnTriggerEnter Ball");
		Assert.Equal (screen, Get<Animator> ("MyCanvas").GetBool ("GolRecord"));
		Assert.Equal (!screen, Get<Animator> ("MyCanvas").GetBool ("Gol"));
	}

	[Fact]
	public void CambioNivelLoadsTheNextLevelAndResetRetries ()
	{
		for (int level = 1; level < 5; level++)
		{
			Program.Build ("Level" + level);
			Assert.Contains ("Scene Level" + (level + 1), Play ("Level CambioNivel"));
		}
		PlayerPrefs.SetInt ("Intentos", 2);
		// Reset raises Intentos by one, from 2 to 3.
		Assert.Contains ("Scene Level3", Play ("Level Reset"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Intentos"));
	}

	/// <summary>
	/// The saved record is the attempts when the old record is 0 or higher than them, and the old
	/// record otherwise.
	/// </summary>
	[Theory]
	[InlineData (2, 0, 2)]
	[InlineData (2, 3, 2)]
	[InlineData (4, 3, 3)]
	public void Level5SavesOnlyABetterRecordAndLoadsAds (int intentos, int record, int saved)
	{
		PlayerPrefs.SetInt ("Intentos", intentos);
		PlayerPrefs.SetInt ("Record", record);
		Program.Build ("Level5");
		Assert.Contains ("Scene Ads", Play ("Level CambioNivel"));
		Assert.Equal (saved, PlayerPrefs.GetInt ("Record"));
	}

	[Fact]
	public void MissShowsTheAdExactlyWhenTheRollIsFive ()
	{
		Program.Build ("Level1");
		DetectorFallo fallo = Get<DetectorFallo> ("Fallo");
		// A Player exit rolls nothing, so RandomRoll stays 0.
		Play ("Fallo OnTriggerExit Player");
		Assert.Equal (0, fallo.RandomRoll);
		var rolls = Enumerable.Range (0, 200).Select (i =>
		{
			int shown = AdmobAd.Instance ().interstitialsShown;
			Play ("Fallo OnTriggerExit Ball");
			Assert.Equal (fallo.RandomRoll == 5 ? 1 : 0, AdmobAd.Instance ().interstitialsShown - shown);
			return fallo.RandomRoll;
		}).ToList ();
		// Each of the 200 rolls shows an ad exactly when it is 5. The chance that some value from
		// 1 to 10 never appears is about 10 × 0.9^200, roughly 7e-9.
		Assert.Equal (Enumerable.Range (1, 10), rolls.Distinct ().OrderBy (roll => roll));
	}

	[Fact]
	public void MotorLoaderResetLoadsMotor ()
	{
		Program.Build ("Ads");
		// "Motor" matches no branch of Build, so the scene it loads is empty.
		Assert.Contains ("Scene Motor", Play ("MotorLoader Reset"));
	}

	[Fact]
	public void ExampleRetriesAndSetsARecordFromLevel5ToMenu ()
	{
		Program.Build ("Level5");
		// "Nobody Tap" names no object and "Level Nada" finds no method, which gives the two
		// rejected lines. From cleared prefs, the rest ends in the Ads scene, and the 2.1 s wait
		// takes it to Menu, whose label shows the record of 1.
		string shown = Play ("Nobody Tap", "Level Nada", "Level Reset", "Level CambioNivel", "wait 2.1");
		Assert.Equal (2, Count (shown, "Can't use"));
		Assert.Equal ("Record : 1", Get<TextMesh> ("Record").text);
	}
}
