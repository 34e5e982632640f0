using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static: each test starts with fresh preferences, clock speed and game
/// flags, no objects, and the log captured in Log. Scenes are driven by the example's commands.
/// </summary>
public abstract class EngineTest : IDisposable
{
	readonly StringWriter log = new StringWriter();

	protected EngineTest()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.objects.Clear();
		Engine.quit = false;
		GamePlayValues.isGamePaused = GamePlayValues.islevelCompleted = GamePlayValues.isLevelFailed = false;
		MyAttackBehaviour.douging = false;
		Scenes.Register();
	}

	protected static void Load(string scene)
	{
		Engine.Load(scene);
		Run("wait 0.1");
	}

	// Level 1 with the ring entrance skipped.
	protected static void Fight()
	{
		PlayerPrefs.SetInt("levelNumber", 1);
		Load("GP");
		Run("click Opponent1 skip");
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands)
			Program.Run(command);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) => Find(name).GetComponent<T>();

	protected string Log => log.ToString();

	public void Dispose()
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		GooglePlayCenterWrapper.signedIn = false;
	}
}
