// The start: plays the host's part for the first scene. Unity would load the scene's objects; here
// they are made by hand: one with AdInitializer and one with MASHStartLoading. Frames run until
// the engine loads "MainMenu", and the log is printed as it goes.
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Host.Reset(Path.Combine(Path.GetTempPath(), "burger-shop"));
		new GameObject("Ads").AddComponent<AdInitializer>();
		new GameObject("StartLoading").AddComponent<MASHStartLoading>();
		for (int frame = 0; frame < 600 && Application.loadedLevelName != "MainMenu"; frame++)
			Host.Frame();
		Debug.Log("Scene now: " + Application.loadedLevelName + " at " + Time.time.ToString("F2") + " s");
		return Application.loadedLevelName == "MainMenu" ? 0 : 1;
	}
}
