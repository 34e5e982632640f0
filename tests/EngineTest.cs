using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static: each test starts with fresh preferences and clock speed, no
/// objects, and the log captured in Log.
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
	}

	protected string Log => log.ToString();

	public void Dispose()
	{
		Application.platform = RuntimePlatform.LinuxPlayer;
		GooglePlayCenterWrapper.signedIn = false;
	}
}
