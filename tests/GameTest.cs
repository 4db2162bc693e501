using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new user in English, with the example's scenes, and reads what the stand-ins print.
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Kept so Dispose can put the real console back.
	/// </summary>
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		// An empty store makes every test a first-time user, with no score, play count or
		// settings.
		PlayerPrefs.DeleteAll();
		// These statics outlive a test, so each one is reset before the next test.
		Define.GAME_MODE = 0;
		Define.DEFINE_WHITE_MODE_FLG = false;
		Define.DEFINE_DROID_MODE_FLG = false;
		Engine.quit = false;
		// Replaced every test so calls made on it in one test don't carry into the next.
		com.unity3d.player.UnityPlayer.currentActivity = new AndroidJavaObject("jp.co.dravito.lormerio.chalk_cart.MainActivity");
		Scenes.Register();
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Out { get { return output.ToString(); } }
	protected static AndroidJavaObject Activity { get { return com.unity3d.player.UnityPlayer.currentActivity; } }
	protected static void Do(params string[] commands) { foreach (var c in commands) Host.Do(c); }
	protected void Printed(params string[] lines) { foreach (var line in lines) Assert.Contains(line, Out); }
	protected static GameObject Obj(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }
	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<TextMesh>(name).text; }
	protected static StickPlayer Player { get { return Get<StickPlayer>("Player"); } }
	protected static Result Result { get { return Get<Result>("Result"); } }

	// A normal run that ends below the screen, with its result tallied.
	protected static void PlayToResult(params string[] during)
	{
		Do("load GameScene", "tap");
		Do(during);
		// 150 frames let the run fall below the screen before the score tally is skipped.
		Do("frames 150", "click ClickSkipScore");
	}
}
