using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in keeps one world (objects, time, singletons): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestData
{
	// One data root for the whole run, a copy of the shipped data: the game fixes its private folder (AppPath.Private)
	// the first time it is read, and the tests change the string database.
	[ModuleInitializer]
	internal static void Root()
	{
		string shipped = Path.Combine(AppContext.BaseDirectory, "Data");
		string root = Directory.CreateTempSubdirectory("game-tests-").FullName;
		foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(root, Path.GetRelativePath(shipped, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		Environment.SetEnvironmentVariable("GAME_DATA_ROOT", root);
	}
}
