/*
 * Opens the title scene under different saved prefs, languages and mode flags, and checks its
 * start-up state, screen switching, dialogs, the local and server rankings, help pages, sound,
 * white mode, machine choice, outside calls and quitting. Screens are driven by clicks and back
 * presses, and SceneState is read to see which screen is active. Several tests seed prefs or the
 * server before loading, because the title reads them only while it starts.
 */
using System;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	static TitleBase Title { get { return Get<TitleBase>("TitleBase"); } }

	[Fact]
	public void TitleOpensForANewUser()
	{
		Do("load Title");
		Printed("[ad] banner on", "[ad] DirectTap on", "[server] access ready", "[Lobi] NakamapSetAccountBaseName(ユーザー)", "[sound] play bgm_title");
		// A new user has no best score, so no ranking is sent at start.
		Assert.DoesNotContain("NakamapSendRanking", Out);
		Assert.Equal(0, Title.SceneState);
		Assert.Equal("cart_1", Get<tk2dSprite>("PlayerSelect").CurrentSpriteName);
		Assert.False(Obj("FirstDialog").activeSelf || Obj("ExDialog").activeSelf || Obj("WhiteModeBt").activeSelf || Obj("BestTitle").activeSelf);
		Assert.Equal("0", Text("PlayCountText"));
		Assert.Contains("Tips", Text("Tips0"));
		Assert.Equal("Start", Text("StartLabel"));
		Assert.Equal("logo_en", Get<tk2dSprite>("Logo").CurrentSpriteName);
		Assert.Equal(new Color(1, 1, 0.6f), Get<Renderer>("HelpLabel").material.color);
		// The new label's alpha changes over 25 frames.
		float alpha = Get<Renderer>("NewLabel").material.color.a;
		Do("frames 25");
		Assert.NotEqual(alpha, Get<Renderer>("NewLabel").material.color.a);
		Assert.Equal(Obj("TipsPosition").transform.position.y, Obj("Tips").transform.position.y, 3);
	}

	[Fact]
	public void TitleOpensOnTheRankingAfterStageWithTheSavedNameAndBestScore()
	{
		Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
		// With StartTitle set, the title opens on the ranking screen, with the screens shifted
		// 113.6 to the left. The droid flag picks the buggy.
		PlayerPrefs.SetInt("StartTitle", 1);
		PlayerPrefs.SetString("SaveName", "Taro");
		PlayerPrefs.SetString("RankingScore1", "500");
		PlayerPrefs.SetString("PlayCount", "3");
		Define.DEFINE_DROID_MODE_FLG = true;
		Do("load Title");
		Assert.Equal(1, Title.SceneState);
		Assert.Equal(-113.6f, Obj("Screens").transform.position.x, 3);
		Printed("[Lobi] NakamapSetAccountBaseName(Taro)", "[Lobi] NakamapSendRanking(LobiAccountVerification, NakamapSendRankingCallback, id, ChalkCart, 500, False)");
		Assert.Equal("500点", Text("BestScoreText"));
		Assert.Equal("3回", Text("PlayCountText"));
		Assert.Equal("buggy_1", Get<tk2dSprite>("PlayerSelect").CurrentSpriteName);
		Assert.Equal("スタート", Text("StartLabel"));
		Assert.Equal("logo_ja", Get<tk2dSprite>("Logo").CurrentSpriteName);
	}

	[Fact]
	public void EveryTipCanShow()
	{
		var seen = new System.Collections.Generic.HashSet<string>();
		// Tips are picked at random on each load. Loading stops once all 13 have been seen, and
		// 1000 tries is the upper bound.
		for (int i = 0; i < 1000 && seen.Count < 13; i++)
		{
			Do("load Title");
			seen.Add(Text("Tips0"));
		}
		Assert.Equal(13, seen.Count);
	}

	[Fact]
	public void TitleScreensSlideAndShowOnlyTheirOwnList()
	{
		Do("load Title");
		var lists = new[] { "Rank1", "WorldRank1", "HelpPages" };
		var screens = new[] { ("ClickGoRankingScene", 1, "Rank1 num: 1st"), ("ClickGoWorldRankingScene", 2, "World ranking"), ("ClickGoHelpScene", 3, "HelpPage1: help_1"), ("ClickSeriesApp", 4, "IconCannon: icon_cannon") };
		foreach (var (click, state, shown) in screens)
		{
			Do("click " + click, "frames 20");
			Assert.Equal(state, Title.SceneState);
			Assert.Contains(shown, Host.Show());
			Assert.DoesNotContain("StartLabel", Host.Show());
			// Only the list that belongs to the current state is active. State 4 has none of them.
			for (int i = 0; i < lists.Length; i++) Assert.Equal(i + 1 == state, Obj(lists[i]).activeSelf);
			// The even states return with back and the odd states with the title button, so both
			// ways home are checked.
			Do(state % 2 == 0 ? "back" : "click ClickGoTitleScene", "frames 20");
			Assert.Equal(0, Title.SceneState);
			Assert.Contains("StartLabel: Start", Host.Show());
		}
	}

	[Fact]
	public void StartGameLoadsTheGameSceneInEachMode()
	{
		// With both flags set, the first-play and extra-mode dialogs are skipped. The white and
		// normal buttons give mode 0, easy gives 2 and extra gives 1.
		PlayerPrefs.SetInt("FirstPlay", 1);
		PlayerPrefs.SetInt("ExPlay", 1);
		foreach (var (click, mode) in new[] { ("ClickGoGameSceneWhite", 0), ("ClickGoGameScene", 0), ("ClickGoGameSceneEasy", 2), ("ClickGoGameSceneEx", 1) })
		{
			Do("load Title", "click " + click, "frames 30");
			Assert.Equal("GameScene", Engine.scene);
			Assert.Equal(mode, Define.GAME_MODE);
		}
	}

	[Fact]
	public void FirstPlayAndExDialogsAskOnce()
	{
		// A new user is asked first. Cancelling stays on the title.
		Do("load Title", "click ClickGoGameScene");
		Assert.True(Obj("FirstDialog").activeSelf);
		Do("click ClickFirstCancel", "frames 30");
		Assert.False(Obj("FirstDialog").activeSelf);
		Assert.Equal(0, Title.SceneState);
		Assert.Equal("Title", Engine.scene);

		PlayerPrefs.SetInt("FirstPlay", 0);
		// Accepting the first-play dialog from easy opens the help screen (state 3) and records
		// that the first play has been seen.
		Do("click ClickGoGameSceneEasy", "click ClickFirstOk");
		Assert.Equal(3, Title.SceneState);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstPlay"));

		// The extra-mode dialog shows only once: after a cancel, the next click goes straight to
		// the game.
		Do("click ClickGoGameSceneEx");
		Assert.True(Obj("ExDialog").activeSelf);
		Do("click ClickExCancel", "frames 30");
		Assert.False(Obj("ExDialog").activeSelf);
		Assert.Equal("Title", Engine.scene);
		Do("click ClickGoGameSceneEx", "frames 30");
		Assert.Equal("GameScene", Engine.scene);

		// Clearing the flag brings the dialog back, and OK then starts mode 1.
		PlayerPrefs.SetInt("ExPlay", 0);
		Do("load Title", "click ClickGoGameSceneEx", "click ClickExOk", "frames 30");
		Assert.Equal("GameScene", Engine.scene);
		Assert.Equal(1, Define.GAME_MODE);
	}

	[Fact]
	public void LocalRankingShowsANormalResultWithItsDate()
	{
		PlayToResult("hit BigStar");
		int total = (int)Result.total_float;
		Do("load Title", "click ClickGoRankingScene", "frames 10");
		Assert.Equal("1st", Text("Rank1 num"));
		Assert.Equal(total + "pt", Text("Rank1 score"));
		// Ranking dates use the yyyy/MM/dd format on today's date.
		Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), Text("Rank1 date"));
		Assert.Equal("0pt", Text("Rank2 score"));
	}

	[Fact]
	public void NewRankingKeepsTheTopFiveInOrderWithTheirDates()
	{
		for (int i = 1; i <= 5; i++)
		{
			// The seeded scores are 500, 400, 300, 200 and 100, with dates day1 to day5.
			PlayerPrefs.SetString("RankingScore" + i, "" + (600 - 100 * i));
			PlayerPrefs.SetString("RankingDate" + i, "day" + i);
		}
		// 350 goes in fourth and pushes out 100. 50 is too low to enter. The new 500 goes below
		// the old 500 and pushes out 200, with today's date.
		Ranking.NewRanking(350);
		Ranking.NewRanking(50);
		Ranking.NewRanking(500);
		string[] scores = { "500", "500", "400", "350", "300" }, dates = { "day1", "", "day2", "", "day3" };
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(scores[i], PlayerPrefs.GetString("RankingScore" + (i + 1)));
			Assert.Equal(dates[i] == "" ? DateTime.Now.ToString("yyyy/MM/dd") : dates[i], PlayerPrefs.GetString("RankingDate" + (i + 1)));
		}
		Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
		Do("load Title");
		Assert.Equal("1位", Text("Rank1 num"));
		Assert.Equal("350点", Text("Rank4 score"));
	}

	[Fact]
	public void WorldRankingShowsTheServersScoresHighestFirst()
	{
		// The server keeps sent scores. Here the higher one comes first even though it was sent
		// second.
		Activity.Call("CallSendScore", 228, "　Hanako", 300);
		Activity.Call("CallSendScore", 228, "　Taro", 900);
		Do("load Title", "click ClickGoWorldRankingScene", "frames 10");
		Printed("[analytics] アクティブ / ボタン / ワールドランキング / 1");
		Assert.Equal(new[] { "1st", "　Taro", "900pt" }, new[] { Text("WorldRank1 num"), Text("WorldRank1 name"), Text("WorldRank1 score") });
		Assert.Equal(new[] { "2nd", "　Hanako", "300pt" }, new[] { Text("WorldRank2 num"), Text("WorldRank2 name"), Text("WorldRank2 score") });
		Assert.True(Obj("WorldRank1 texts").activeSelf);
		Assert.False(Obj("WorldRank10 texts").activeSelf);
		Assert.True(Get<WorldRanking>("WorldRanking").SetRankingFlg);
	}

	[Fact]
	public void WorldRankingOrdinalsAndAnEmptyServer()
	{
		// With an empty server the ranking is never marked as set, and the row texts stay null.
		Do("load Title", "click ClickGoWorldRankingScene", "frames 5");
		Assert.False(Get<WorldRanking>("WorldRanking").SetRankingFlg);
		Assert.Null(Text("WorldRank1 num"));

		// 25 entries score 999 down to 975, so row 21 is the 21st one sent.
		for (int i = 1; i <= 25; i++) Activity.Call("CallSendScore", 228, "　P" + i, 1000 - i);
		Do("load Title", "click ClickGoWorldRankingScene", "frames 2");
		// 11 to 13 take "th", but 21 to 23 take "st", "nd" and "rd".
		string[] expected = { "1st", "2nd", "3rd", "4th", "11th", "12th", "13th", "21st", "22nd", "23rd", "24th" };
		int[] rows = { 1, 2, 3, 4, 11, 12, 13, 21, 22, 23, 24 };
		for (int i = 0; i < rows.Length; i++) Assert.Equal(expected[i], Text("WorldRank" + rows[i] + " num"));
		Assert.Equal("　P21", Text("WorldRank21 name"));

		Environment.SetEnvironmentVariable("LANG", "ja_JP.UTF-8");
		Do("load Title", "click ClickGoWorldRankingScene", "frames 2");
		Assert.Equal("22位", Text("WorldRank22 num"));
		Assert.Equal("999点", Text("WorldRank1 score"));
	}

	[Fact]
	public void HelpPagesCycleOnTheHelpScreenAndTheHandStaysPut()
	{
		Do("load Title");
		var hand = Obj("HelpHand");
		var place = hand.transform.position;
		Do("click ClickGoHelpScene", "frames 30");
		Printed("[analytics] アクティブ / ボタン / ヘルプ / 1");
		Assert.Contains("HelpHand: hand", Host.Show());
		// Each click moves 1 → 2 → 3 → 1, and the hand shows only on page 1.
		foreach (int page in new[] { 2, 3, 1 })
		{
			Do("click ClickNextPage");
			for (int i = 1; i <= 3; i++) Assert.Equal(i == page, Obj("HelpPage" + i).activeSelf);
			Assert.Equal(page == 1, Host.Show().Contains("HelpHand: hand"));
		}
		Assert.Equal(place.x, hand.transform.position.x, 3);
		Do("back", "frames 10");
		Assert.False(Obj("HelpPages").activeSelf);
	}

	[Fact]
	public void SoundTurnsOffAndOnAndIsKept()
	{
		Do("load Title", "click ClickSoundBt");
		var bgm = Get<AudioSource>("BGM");
		Assert.False(bgm.isPlaying);
		Assert.Equal("Off", Text("SoundOnOff"));
		// The off setting survives a reload, and no push sound plays while sound is off.
		Do("load Title", "click ClickGoRankingScene");
		Assert.Equal("Off", Text("SoundOnOff"));
		Assert.DoesNotContain("se_push", Out);
		Do("click ClickSoundBt");
		Assert.True(Get<AudioSource>("BGM").isPlaying);
		Assert.Equal("On", Text("SoundOnOff"));
		Assert.Contains("[sound] se_push", Out);
	}

	[Fact]
	public void WhiteModeTogglesAndWhitensTheRun()
	{
		Do("load Title");
		Assert.False(Obj("WhiteModeBt").activeSelf);
		// The white-mode button appears only after the result has unlocked its pop-up.
		PlayerPrefs.SetInt("WhiteModePop", 1);
		Do("load Title", "click ClickWhiteMode");
		Assert.True(Define.DEFINE_WHITE_MODE_FLG);
		Assert.Equal("On", Text("WhiteModeOnOff"));
		Do("load Title");
		Assert.Equal(Color.black, Get<Renderer>("StartLabel").material.color);
		// In white mode, a speed-up plays the white cart animation and shows no invincibility
		// effect.
		Do("load GameScene", "tap", "hit SpeedUp");
		Assert.Equal("CartAnime_White", Get<tk2dSpriteAnimator>("Player").playing);
		Assert.False(Player.InvincibleEffect.isPlaying);
		Do("load Title", "click ClickWhiteMode");
		Assert.False(Define.DEFINE_WHITE_MODE_FLG);
	}

	[Fact]
	public void MachineSwitchesBetweenCartAndBuggy()
	{
		// The machine button toggles the droid flag. The buggy uses a collider radius of 5.4 and a
		// mass of 1.3.
		Do("load Title", "click ClickPlayer");
		Assert.Equal("buggy_1", Get<tk2dSprite>("PlayerSelect").CurrentSpriteName);
		Do("load GameScene");
		Assert.Equal("BuggyAnime", Get<tk2dSpriteAnimator>("Player").playing);
		Assert.Equal(5.4f, Get<SphereCollider>("Player").radius);
		Assert.Equal(1.3f, Get<Rigidbody>("Player").mass);
		Do("load Title", "click ClickPlayer");
		Assert.Equal("cart_1", Get<tk2dSprite>("PlayerSelect").CurrentSpriteName);
		Assert.False(Define.DEFINE_DROID_MODE_FLG);
	}

	[Fact]
	public void OutsideCallsReachTheirStandIns()
	{
		Do("load Title");
		var calls = new[] { ("ClickShare", "[share] Chalk Cart"), ("ClickLobiChat", "[Lobi] NakamapChatView(False)"),
			("ClickLobiRanking", "[Lobi] NakamapOpenRankingWithRankingId(ChalkCart)"), ("ClickGameFeat", "[GameFeat] app wall"),
			("ClickIconCannon", "[open] market://details?id=jp.co.dravito.lormerio.chalk_cannon"),
			("ClickIconJump", "[open] market://details?id=jp.co.dravito.lormerio.chalk_jump"),
			("ClickIconChameleon", "[open] market://details?id=jp.co.dravito.lormerio.chalk_dash") };
		foreach (var (click, line) in calls)
		{
			Do("click " + click);
			Printed(line);
		}
	}

	[Fact]
	public void BackOnTheTitleShowsTheFinishScreenAndQuits()
	{
		// Back from the ranking only returns to the title. A second back shows the finish screen
		// and quits.
		Do("load Title", "click ClickGoRankingScene", "back");
		Assert.False(Engine.quit);
		Do("back");
		Assert.Contains("[ad] finish screen", Out);
		Assert.True(Engine.quit);
	}
}
