// Stand-in for the GameFeat SDK's Java controller: its app wall can't be opened here, so it prints.
using System;
using UnityEngine;

namespace jp.basicinc.gamefeat.android.sdk.controller
{
	public static class GameFeatAppController
	{
		public static void show(AndroidJavaObject activity) { Console.WriteLine("[GameFeat] app wall"); }
	}
}
