using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The jobs of ../shared/JOBS.md, run through the example's layout and commands.</summary>
public class JobTests
{
	readonly StringWriter printed = new StringWriter ();

	public JobTests ()
	{
		Console.SetOut (printed);
		PlayerPrefs.DeleteAll ();
		Program.Start ();
	}

	/// <summary>Runs the commands as typed; returns what the last one printed before the status line.</summary>
	static string Run (params string[] commands)
	{
		string value = null;
		foreach (var command in commands)
			value = Program.Command (command);
		return value;
	}

	[Fact]
	public void ScoreFormatsTimeAndIsKeptUnderCoins ()
	{
		Assert.Equal ("02:05", Run ("ScoreManager.GetTimeString 125"));
		Assert.Equal ("60:00", Run ("ScoreManager.GetTimeString 3600"));
		Assert.Equal ("7", Run ("ScoreManager.score = 7", "ScoreManager.SaveScore", "PlayerPrefs.GetInt coins"));
	}
}
