using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One player's session on the host: empty PlayerPrefs (or the ones a test saves first), a fresh boot to the menu,
/// then host commands. A script exception or a host error fails the test.
/// </summary>
public sealed class Session : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly GameHost host = new GameHost();

	public Session(Action saved = null)
	{
		PlayerPrefs.FilePath = null;
		PlayerPrefs.DeleteAll();
		saved?.Invoke();
		Console.SetOut(output);
		Restart();
	}

	/// <summary>Starts the game again, keeping what it saved.</summary>
	public void Restart()
	{
		host.Boot();
		Do("frames 3");
		Assert.Equal(2, Application.loadedLevel);
	}

	/// <summary>Runs host commands; returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands)
			host.Execute(command);
		string printed = output.ToString().Substring(start);
		Assert.DoesNotContain("error:", printed);
		Assert.Empty(Engine.Errors);
		return printed;
	}

	public static GameObject Find(string name) { return GameHost.Find(name); }
	public static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	public static string Label(string name) { return Get<UILabel>(name).text; }
	public static float Alpha(string name) { return Get<UIRect>(name).alpha; }
	public static float X(string name) { return Find(name).transform.localPosition.x; }
	public static int Cash { get { return PlayerPrefs.GetInt("CASH"); } }
	public bool Quit { get { return host.Quit; } }
	public string Printed { get { return output.ToString(); } }

	public static string Ago(TimeSpan span) { return Convert.ToString(DateTime.Now - span); }

	/// <summary>A new player's circuit race on an unlocked track, started.</summary>
	public static Session Race(int track = 1)
	{
		var game = new Session(() => PlayerPrefs.SetInt("TRACK" + track, 1));
		game.Do("click ClaimRewardButton");
		game.ToCarSelection(track);
		game.StartRace();
		return game;
	}

	/// <summary>A new player's first knockout race, started.</summary>
	public static Session Knockout()
	{
		var game = new Session();
		game.Do("click ClaimRewardButton", "click PlayKnockoutMode", "frames 80", "trigger MainCamera CarStand", "frames 10");
		game.StartRace();
		return game;
	}

	/// <summary>From the menu through circuit mode and the camera's flight to the chosen car.</summary>
	public void ToCarSelection(int track = 1)
	{
		Do("click CircuitMode", "frames 10", "click SelectTrack" + track, "frames 80", "trigger MainCamera CarStand", "frames 10");
	}

	/// <summary>Selects the shown car, loads through scene 3, counts down and starts all six cars.</summary>
	public void StartRace()
	{
		Do("click SelectButton", "frames 110");
		Assert.InRange(Application.loadedLevel, 4, 8);
		Do("frames 85", "click StartButton", "frames 2");
	}

	public void Lap(string car = "Player")
	{
		Do("trigger Checkpoint1 " + car, "trigger Checkpoint2 " + car, "trigger Checkpoint3 " + car, "trigger StartLine " + car, "frames 2");
	}

	/// <summary>Crosses the line to start lap 1, drives two laps, and waits for the result.</summary>
	public void Finish()
	{
		Do("trigger StartLine Player", "frames 2");
		Lap();
		Lap();
		Do("frames 70");
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
