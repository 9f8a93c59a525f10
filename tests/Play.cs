using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts hold static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example afresh: cleared PlayerPrefs and pause flags, the menu just loaded,
// and what the stand-ins print captured.
public abstract class Play : IDisposable {
	readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play () {
		Engine.Reset();
		PatrolBehavior.screen_Paused = PatrolBehavior.lastState = false;
		PlayerCtrl.screen_Paused = PlayerCtrl.missionScreenPaused = PlayerCtrl.isAttack = false;
		ButtonListenerScript.lifeResume = false;
		OpenIABTest.paid = false;
		Console.SetOut(printed);
		Console.SetError(TextWriter.Null);
		Example.Start();
	}

	public void Dispose () {
		Console.SetOut(console);
	}

	protected string Printed { get { return printed.ToString(); } }

	protected static void Run (params string[] lines) {
		foreach (string line in lines) Example.Run(line);
	}

	protected static GameObject Find (string name) {
		return GameObject.Find(name);
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static PlayerCtrl Player { get { return Get<PlayerCtrl>("Player"); } }

	protected static int Count (AudioSource source, string clip) {
		return source.played.Count(c => c != null && c.name == clip);
	}

	// Runs the command (a frame at a time by default) until done, for two minutes of game time at most.
	protected static void Until (Func<bool> done, string command = "wait 0.02") {
		for (int i = 0; i < 6000 && !done(); i++) Run(command);
		Assert.True(done());
	}

	protected static void StartLevel (int level) {
		Run("click play", "click level" + level);
	}

	// Walks into the zombies and lets them win, until the failed screen is up.
	protected static void Die () {
		Run("walk 8");
		Until(() => Find("failedPanel") != null);
	}
}
