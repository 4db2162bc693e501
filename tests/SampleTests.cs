/*
 * Loads the sample scenes and the text-mesh wrapper, and checks that each of their calls leaves
 * printed output. The output of each step is isolated by taking the text printed after a marked
 * length.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SampleTests : GameTest
{
	[Fact]
	public void DirectTapSampleReachesTheAdStandIn()
	{
		Do("load Sample");
		Printed("[DirectTap] started for YOUR_UNITY_APPLICATION_CODE", "[DirectTap] Icon shown", "[DirectTap] Banner shown");
		// Bracketed GUI captions are the sample's buttons. The list is copied first, because
		// pressing buttons can change what is shown.
		foreach (var caption in GUI.shown.Where(s => s.StartsWith("[")).Select(s => s.Trim('[', ']')).ToList())
		{
			int before = Out.Length;
			Do("gui " + caption);
			Assert.Contains("[DirectTap] ", Out.Substring(before));
		}
		Printed("DIRECTTAP_UNITY Can't be shown because : No applications", "[DirectTap] Icon hidden", "[DirectTap] LargeBanner moved to 'top'",
			"DIRECTTAP_UNITY onFailedToReceiveAds because no application");
		Engine.quit = false;
		Do("back");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LobiSampleReachesTheBridge()
	{
		Do("load NakamapUnitySample", "gui Nakamap chat", "gui user reset", "gui ranking", "gui update user name");
		Printed("[Lobi] NakamapSetAccountBaseName(game user name)", "[Lobi] NakamapChatView(False)", "[Lobi] NakamapUserReset()",
			"[Lobi] NakamapSendRanking(NakamapUnitySample, NakamapSendRankingCallback, id, ranking_a, 9223372036854775807, False)",
			"[Lobi] NakamapUpdateUserName(NakamapUnitySample, NakamapUpdateUserNameCallback, id, update_user_name)");
	}

	[Fact]
	public void EveryNakamapUnityCallReachesTheBridgeOrSaysWhyNot()
	{
		// Each public static method is called with "x" for strings, a two-item list for string
		// lists and a default instance for other types. Methods that return bool may stay silent.
		foreach (var method in typeof(NakamapUnity).GetMethods().Where(m => m.IsStatic && m.DeclaringType == typeof(NakamapUnity)))
		{
			var args = method.GetParameters().Select(p => p.ParameterType == typeof(string) ? "x"
				: p.ParameterType == typeof(List<string>) ? new List<string> { "a", "b" } : System.Activator.CreateInstance(p.ParameterType)).ToArray();
			int before = Out.Length;
			method.Invoke(null, args);
			Assert.True(Out.Length > before || method.ReturnType == typeof(bool), method.ToString());
		}
	}

	[Fact]
	public void TextMeshObjectCommitsItsTextAndColour()
	{
		var go = new GameObject("Label");
		// The text mesh must be added before the wrapper, which looks it up.
		go.AddComponent<tk2dTextMesh>();
		var label = go.AddComponent<TextMeshObject>();
		label.text = "12";
		label.Color = Color.black;
		Assert.Equal("12", go.GetComponent<tk2dTextMesh>().shown);
		Assert.Equal(Color.black, label.textMesh.color);

		// Only the first SetInit counts. The later 320×480 is ignored.
		GlobalCameraInfo.SetInit(1136, 640);
		GlobalCameraInfo.SetInit(320, 480);
		Assert.Equal(1136, GlobalCameraInfo.screenWidth);
		Assert.Equal(640, GlobalCameraInfo.screenHeight);
	}
}
