// Stand-in for the ad exchanger's Android plug-in: its finish screen has no ads to show here,
// so it quits the game, as its quit button would.
using System;
using UnityEngine;

public class ExchangerPluginAndroid
{
	public static void ShowFinishScreen(bool first, bool second)
	{
		Console.WriteLine("[ad] finish screen: no ads to show");
		Application.Quit();
	}
}
