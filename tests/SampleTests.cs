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
		Assert.Contains("[DirectTap] started for YOUR_UNITY_APPLICATION_CODE", Out);
		Assert.Contains("[DirectTap] Icon shown", Out);
		Assert.Contains("[DirectTap] Banner shown", Out);
		Do("gui Show FullScreen", "gui Make Icon visible on/off", "gui Change LargeBanner position", "gui Get AdsIcon");
		Assert.Contains("DIRECTTAP_UNITY Can't be shown because : No applications", Out);
		Assert.Contains("[DirectTap] Icon hidden", Out);
		Assert.Contains("[DirectTap] LargeBanner moved to 'top'", Out);
		Assert.Contains("DIRECTTAP_UNITY onFailedToReceiveAds because no application", Out);
		Assert.False(Engine.quit);
		Do("back");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LobiSampleReachesTheBridge()
	{
		Do("load NakamapUnitySample");
		Assert.Contains("[Lobi] NakamapSetAccountBaseName(game user name)", Out);
		Do("gui Nakamap chat", "gui user reset", "gui ranking", "gui update user name");
		Assert.Contains("[Lobi] NakamapChatView(False)", Out);
		Assert.Contains("[Lobi] NakamapUserReset()", Out);
		Assert.Contains("[Lobi] NakamapSendRanking(NakamapUnitySample, NakamapSendRankingCallback, id, ranking_a, 9223372036854775807, False)", Out);
		Assert.Contains("[Lobi] NakamapUpdateUserName(NakamapUnitySample, NakamapUpdateUserNameCallback, id, update_user_name)", Out);
	}

	[Fact]
	public void EveryNakamapUnityCallReachesTheBridgeOrSaysWhyNot()
	{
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
		go.AddComponent<tk2dTextMesh>();
		var label = go.AddComponent<TextMeshObject>();
		label.text = "12";
		label.Color = Color.black;
		Assert.Equal("12", go.GetComponent<tk2dTextMesh>().shown);
		Assert.Equal(Color.black, label.textMesh.color);

		GlobalCameraInfo.SetInit(1136, 640);
		GlobalCameraInfo.SetInit(320, 480);
		Assert.Equal(1136, GlobalCameraInfo.screenWidth);
		Assert.Equal(640, GlobalCameraInfo.screenHeight);
	}
}
