// The start: plays the Unity host. `dotnet run --project example [-- SCENE]` loads the scene
// (Title by default), prints the screen, then takes one command a line until the input ends
// or the game quits. PlayerPrefs are kept in a file in the program's folder.
using System;
using System.IO;
using System.Text;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		PlayerPrefs.Open(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"));
		Scenes.Register();
		Host.Do("load " + (args.Length > 0 ? args[0] : "Title"));
		Console.WriteLine(Host.Show());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Host.Do(line);
	}
}
