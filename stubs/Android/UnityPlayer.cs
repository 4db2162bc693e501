// Stand-in for the Java class com.unity3d.player.UnityPlayer: its current activity is the game's activity stand-in.
using UnityEngine;

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject("jp.co.dravito.lormerio.chalk_cart.MainActivity");
	}
}
