using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

// The game's statics (player.health, GameUIManger.instance, GameUtility ...) and the console are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static StringWriter output;

	// True in the default load, after the calling test ran again in a new launch (the caller then returns);
	// false within that launch, where the test goes on.
	public static bool Fresh(object test, object[] args = null, [CallerMemberName] string method = null) {
		// Within a NewProcess load this is false, which tells the rerun test to go on instead of
		// launching again.
		if (AssemblyLoadContext.GetLoadContext(typeof(Play).Assembly) != AssemblyLoadContext.Default) return false;
		InNewLaunch(test, method, args);
		return true;
	}

	// Runs a method of the test in a new load of the game, the example and the tests, as a new process on the
	// phone would: every static as at its start.
	public static void InNewLaunch(object test, string method, params object[] args) {
		// A new context each time: Game, Example and Tests load afresh with their statics reset,
		// while any other assembly falls back to the default load and is shared.
		var type = new NewProcess().LoadFromAssemblyName(typeof(Play).Assembly.GetName()).GetType(test.GetType().FullName);
		// DoNotWrapExceptions lets a failed assertion surface as itself instead of as a
		// TargetInvocationException.
		type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Invoke(Activator.CreateInstance(type), BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	class NewProcess : AssemblyLoadContext {
		protected override Assembly Load(AssemblyName name) {
			if (name.Name != "Game" && name.Name != "Example" && name.Name != "Tests") return null;
			return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
		}
	}

	// Starts the example on the saved prefs of the given file (a new one when none is given).
	public static void Launch(string prefs = null, bool chinese = false) {
		// A new temp file by default, so no test inherits another's saves.
		PlayerPrefs.path = prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Environment.SetEnvironmentVariable("LANG", chinese ? "zh_CN.UTF-8" : "en_US.UTF-8");
		Console.SetOut(output = new StringWriter());
		Example.Start();
	}

	// Runs the example's commands; returns what they printed.
	public static string Do(params string[] commands) {
		// The writer holds the whole launch's output; only what these commands add is returned.
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands) Example.Command(command);
		return output.ToString().Substring(start);
	}

	// Past the splash, on the menu.
	public static string Menu() { return Do("wait 3.1"); }

	// A run begun, through the story (and the tutorial on the first play).
	public static void Run() {
		Menu();
		Do("press StartGameStory", "wait 3.9");
		if (GameUIManger.instance.TutorialPanel.activeSelf) Do("press StartGame");
	}

	// Puts a copy of the prefab on screen, under the GameController, as GameController.createNew does.
	public static GameObject Spawn(GameObject prefab) {
		var spawned = (GameObject)UnityEngine.Object.Instantiate(prefab);
		spawned.transform.parent = Example.controller.transform;
		return spawned;
	}

	public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name); }
}
