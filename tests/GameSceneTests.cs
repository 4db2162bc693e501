/*
 * Drives the game scene through text commands and checks a run from the first tap to the result
 * screen: speed and distance readouts, item effects and how long they last, falling off, the
 * result tally and its buttons, score sending, effect cleanup, the line gauge's limits, what each
 * game mode saves, and the curve helper. The base class resets saved prefs, mode flags and
 * language for every test, so frame counts here are measured from that test's own loads and taps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
	/// <summary>
	/// Read fresh on each use, so two reads taken around commands can be compared.
	/// </summary>
	static Vector3 PlayerAt { get { return Obj("Player").transform.position; } }

	[Fact]
	public void TapStartsTheRun()
	{
		// The saved record must be set before the scene loads, because the flag reads it while the
		// scene starts.
		PlayerPrefs.SetFloat("LongestRecord", 123);
		Do("load GameScene", "frames 21");
		Assert.Equal(123, Obj("LongestFlag").transform.position.x);
		Assert.Equal("Touch to start.", Text("TouchNext"));
		var waiting = PlayerAt;
		// Both commands are malformed, so the host prints its usage line instead of advancing.
		Do("frames", "frames x");
		Printed("commands: show, frames N");
		Do("frames 10");
		// Before the tap the player holds its height over 10 frames.
		Assert.Equal(waiting.y, PlayerAt.y);

		Do("tap", "frames 10");
		Assert.False(Obj("TouchNext").activeSelf);
		Assert.True(PlayerAt.x > waiting.x);
		Assert.Equal("1km/h", Text("Speed"));
		Assert.Equal("0m", Text("Distance"));
		Assert.NotEqual(0, Obj("Player").transform.rotation.z);

		// Velocity is set by hand so the speed readout gets a known input.
		var body = Get<Rigidbody>("Player");
		body.velocity = new Vector3(20, 0, 0);
		Do("frames 2");
		// A velocity x of 20 must read as 48, a ratio of 2.4. The precision 0 means only the
		// rounded values are compared.
		Assert.Equal(48, Player.GetSpeed(), 0);
		Assert.Equal((int)Player.GetSpeed() + "km/h", Text("Speed"));
		Assert.True(Get<ParticleSystem>("Smoke").isPlaying);
		body.velocity = new Vector3(1, 0, 0);
		// Moving the player 3 units down at a slow speed stops the smoke. It also gives one frame
		// of drag, which is gone again on the next frame.
		Obj("Player").transform.position = PlayerAt - new Vector3(0, 3, 0);
		Do("frames 1");
		Assert.False(Get<ParticleSystem>("Smoke").isPlaying);
		Assert.True(body.drag > 0);
		Do("frames 1");
		Assert.Equal(0, body.drag);

		// The magnet area follows the player's x position once a magnet is picked up.
		Do("hit Magnet", "frames 1");
		Assert.Equal(PlayerAt.x, Obj("PlayerMagnetArea").transform.position.x);
	}

	[Fact]
	public void ItemsScoreBoostAndKill()
	{
		// Scores add up: a star gives 10 and a big star adds 100, so 10 + 100 = 110.
		Do("load GameScene", "tap", "hit Star");
		Assert.Equal(10, Get<Score>("Score").score);
		Do("hit BigStar");
		Assert.Equal(110, Get<Score>("Score").score);
		var gauge = Get<LineGauge>("LineGauge");
		// Chalk lifts the gauge by 0.3: 0.5 becomes 0.8.
		gauge.Point = 0.5f;
		Do("hit Chalk");
		Assert.Equal(0.8f, gauge.Point, 3);
		Do("hit Magnet");
		Assert.True(Obj("PlayerMagnetArea").activeSelf);
		float speed = Get<Rigidbody>("Player").velocity.x;
		Do("hit SpeedUp");
		Assert.True(Get<Rigidbody>("Player").velocity.x > speed);
		Assert.True(Player.InvincibleEffect.isPlaying);
		Printed("[sound] se_star\n", "[sound] se_star_big\n", "[sound] se_chalk\n", "[sound] se_magnet\n", "[sound] se_speedup\n");

		// The cannon hides the player and shows its info panel. While it aims, items cannot be
		// hit, so the needle reports nothing to hit.
		Do("hit Cannon");
		Assert.True(Player.CannonFlg);
		Assert.False(Get<Renderer>("Player").enabled);
		Assert.True(Obj("CannonInfo").activeSelf);
		Do("hit Needle");
		Printed("nothing to hit");
		Assert.True(Player.CannonFlg);
		Do("frames 60");
		Assert.False(Player.CannonFlg || Obj("CannonInfo").activeSelf);
		// After 60 frames the player is shot at 40 times the cannon's right-pointing x, checked to
		// one decimal place.
		Assert.Equal(40 * Obj("Cannon").transform.right.x, Get<Rigidbody>("Player").velocity.x, 1);
		Printed("[sound] se_cannon_shot");
		// Once the cannon has fired, a needle kills as usual.
		Do("frames 100", "hit Needle");
		Assert.False(Obj("Player").activeSelf);
	}

	[Fact]
	public void ItemRules()
	{
		Do("load GameScene", "tap");
		// Gravity is turned off so the player cannot fall out of the scene while the long timers
		// run.
		Get<Rigidbody>("Player").useGravity = false;
		// The magnet still holds after 498 frames and is gone by 500.
		Do("hit Magnet", "frames 498");
		Assert.True(Obj("PlayerMagnetArea").activeSelf);
		Do("frames 2");
		Assert.False(Obj("PlayerMagnetArea").activeSelf);

		// A speed-up makes the player immune to needles for at least 95 frames and less than 100.
		Do("hit SpeedUp", "hit Needle", "frames 95", "hit Needle");
		Assert.True(Obj("Player").activeSelf);
		Do("frames 5", "hit Needle");
		Assert.False(Obj("Player").activeSelf);

		// A second cannon hit right after the shot does not catch the player again.
		Do("load GameScene", "tap", "hit Cannon", "frames 60", "hit Cannon");
		Assert.False(Player.CannonFlg);
	}

	[Fact]
	public void FallingEndsTheRunAndSavesTheCount()
	{
		// With gravity on, 150 frames after the tap is enough for the player to fall below the
		// screen.
		Do("load GameScene", "tap", "frames 150");
		Assert.False(Obj("Player").activeSelf);
		Assert.NotNull(Obj("DeadAnime(Clone)"));
		Assert.Equal("GAME OVER", Text("GameOverMessage"));
		Printed("[sound] se_gameover");
		// The play count is stored as a string, and the longest distance is saved as a float.
		Assert.Equal("1", PlayerPrefs.GetString("PlayCount"));
		Assert.Equal(Player.distance_max, PlayerPrefs.GetFloat("LongestRecord"), 3);
		Assert.True(Player.distance_max > 0);
		Assert.True(Obj("Result").activeSelf);
	}

	[Fact]
	public void ResultTalliesThenItsButtonsLeave()
	{
		// One frame after the result opens, the tally is still counting, so the star line is not
		// yet final.
		Do("load GameScene", "tap", "hit Star", "frames 150", "frames 1");
		Assert.NotEqual("10pt", Text("Stars"));
		Do("frames 100");
		// Total = max_speed × 10 + whole distance + star points. For example, a speed of 5 and a
		// distance of 123.4 give 50 + 123 + 10 = 183. The distance line shows the distance divided
		// by 10, but the total uses the full value.
		int total = (int)(Player.max_speed * 10 + (int)Player.distance_max + 10);
		Assert.Equal(new[] { Player.max_speed + "km/h", (int)Player.distance_max / 10 + "m", "10pt", total + "pt" },
			new[] { Text("TopSpeed"), Text("ResultDistance"), Text("Stars"), Text("Total") });
		Printed("[sound] se_score");
		Do("click ClickShare");
		Printed("[share] Chalk Cart: " + total);

		// A state of -1 means the destination has no title state to check.
		foreach (var (click, scene, state) in new[] { ("ClickRetryBt", "GameScene", -1), ("ClickStageBt", "Title", 1), ("ClickTitleBt", "Title", 0) })
		{
			PlayToResult();
			Do("click " + click, "frames 30");
			Assert.Equal(scene, Engine.scene);
			if (state >= 0) Assert.Equal(state, Get<TitleBase>("TitleBase").SceneState);
			Assert.False(Obj("Result")?.activeSelf ?? false);
		}
	}

	[Fact]
	public void ResultModesSkipAndButtonsFinishTheTallyFirst()
	{
		// Mode 0 runs last, so its result screen is the one the skip click below acts on.
		foreach (int mode in new[] { 1, 2, 0 })
		{
			Define.GAME_MODE = mode;
			Do("load GameScene", "tap", "frames 10");
			// Raising max_speed during the run checks that the result shows the stored top speed,
			// not one worked out again.
			Player.max_speed = 1001;
			Do("frames 150");
			// Only mode 0 offers score sending, unlocks the white-mode pop-up and writes the local
			// ranking.
			Assert.Equal(mode == 0, Obj("SendScoreBt").activeSelf);
			Assert.Equal(mode == 0 ? 1 : 0, PlayerPrefs.GetInt("WhiteModePop"));
			Assert.Equal(mode == 0, PlayerPrefs.GetString("RankingScore1", "0") != "0");
		}
		Do("click ClickSkipScore");
		Assert.Equal((int)Result.total_float + "pt", Text("Total"));
		Assert.Equal("1001km/h", Text("TopSpeed"));

		// At frame 151 the tally is still running. The first retry click only finishes it, and the
		// result stays open.
		Do("load GameScene", "tap", "frames 151", "click ClickRetryBt", "frames 30");
		Assert.True(Obj("Result").activeSelf);
		Assert.Equal((int)Result.total_float + "pt", Text("Total"));
		// After retry has begun leaving, a title click makes no difference: the game scene still
		// loads.
		Do("click ClickRetryBt", "click ClickTitleBt", "frames 30");
		Assert.Equal("GameScene", Engine.scene);
		Assert.False(Obj("Result").activeSelf);
	}

	[Fact]
	public void SendScoreSendsTheNameAndTotalToTheServer()
	{
		// The saved name fills the send form. Host.Show prints it with a trailing underscore.
		PlayerPrefs.SetString("SaveName", "Hana");
		Do("load Title");
		PlayToResult("hit BigStar");
		int total = (int)Result.total_float;
		Do("click ClickSendScoreBt");
		Assert.Equal(total + "pt", Text("SendTotal"));
		Assert.Contains("[Hana_]", Host.Show());
		Do("type Taro Yamada", "click ClickSendScoreSendBt");
		Printed("[Lobi] NakamapSendRanking(SendScore, NakamapSendRankingCallback, id, ChalkCart, " + total + ", False)");
		// A typed name is cut to 8 characters before it is saved and sent.
		Assert.Equal("Taro Yam", PlayerPrefs.GetString("SaveName"));
		Assert.False(Obj("SendScoreBt").activeSelf);
		Activity.Call("CallStartRanking", 228);
		// A ranking row reads as the total, a space, a full-width space, then the name.
		Assert.Equal(total + " 　Taro Yam", Activity.Call<string>("GetRankingData"));
		Do("click ClickSendScoreCancelBt");
		Assert.False(Obj("SendScore").activeSelf);
	}

	[Fact]
	public void SendScoreWithNoNameIsNameless()
	{
		// An empty name is sent as a placeholder in the current language. The saved name stays an
		// empty string.
		foreach (var (lang, name) in new[] { ("en_US.UTF-8", "　Nameless"), ("ja_JP.UTF-8", "　名無し") })
		{
			System.Environment.SetEnvironmentVariable("LANG", lang);
			PlayToResult();
			Do("click ClickSendScoreBt", "type", "click ClickSendScoreSendBt");
			Activity.Call("CallStartRanking", 228);
			Assert.EndsWith(" " + name, Activity.Call<string>("GetRankingData"));
			Assert.Equal("", PlayerPrefs.GetString("SaveName", "unset"));
		}
	}

	[Fact]
	public void EffectsPlayOutAndAreRemoved()
	{
		// Frame counts build on one another from the load. The effects are stopped by frame 31,
		// and the moving star reaches the star position by frame 56. They are removed at 101 and
		// 181.
		Do("load GameScene", "frames 31");
		Assert.True(Get<ParticleSystem>("GetSterEffect").isStopped);
		Assert.Equal(Obj("EffectParent").transform, Obj("GetSterEffect").transform.parent);
		Do("frames 25");
		var star = Obj("MoveStarParticle");
		Assert.Equal(Obj("StarPosition").transform.position.x, star.transform.position.x, 2);
		Assert.True(star.GetComponent<ParticleSystem>().isStopped);
		Do("frames 45");
		Assert.Null(Obj("GetSterEffect"));
		Do("frames 80");
		Assert.Null(Obj("MoveStarParticle"));

		var smoke = Get<BrokenSmoke>("BrokenSmoke");
		// A size of (0.1, 0.2) must give a local scale of (28, 1, 58).
		smoke.ParticleSize(0.1f, 0.2f);
		Assert.Equal(new[] { 28f, 1f, 58f }, new[] { smoke.transform.localScale.x, smoke.transform.localScale.y, smoke.transform.localScale.z });
		// After both alpha calls the start colour alpha must be 0.35.
		smoke.ParticleAlpha(0.4f);
		smoke.ParticleAlpha(0.5f);
		Assert.Equal(0.35f, Get<ParticleSystem>("BrokenSmoke").startColor.a, 3);
		smoke.StartParticle(false);
		Assert.True(Get<ParticleSystem>("BrokenSmoke").isStopped);
		smoke.StartParticle(true);
		Assert.True(Get<ParticleSystem>("BrokenSmoke").isPlaying);
	}

	[Fact]
	public void LineGaugeIsCappedAndReturnsWhatWasMissing()
	{
		Do("load GameScene");
		var gauge = Get<LineGauge>("LineGauge");
		// The gauge's starting point plus 0.3 lands exactly on 1, so nothing is left over.
		Assert.Equal(0, gauge.PlusPoint(0.3f));
		Assert.Equal(1, gauge.Point);
		// Starting from 1, adding -1.5 stops at 0 and returns the -0.5 that did not fit.
		Assert.Equal(-0.5f, gauge.PlusPoint(-1.5f), 3);
		Assert.Equal(0, gauge.Point);
		Assert.Equal(0, gauge.PointSub);
	}

	[Fact]
	public void LongestFlagIsHiddenInExAndEasyMode()
	{
		foreach (int mode in new[] { 1, 2 })
		{
			Define.GAME_MODE = mode;
			Do("load GameScene", "tap", "frames 150");
			Assert.False(Obj("LongestFlag").activeSelf);
			// Modes 1 and 2 never save a record, so the default -100 comes back.
			Assert.Equal(-100, PlayerPrefs.GetFloat("LongestRecord", -100));
		}
	}

	[Fact]
	public void BezierRunsFromFirstToLastPoint()
	{
		// The expected midpoint (100, 50) fits a cubic curve whose inner control points are the
		// first point plus the second argument and the last point plus the third: x = (0 + 3·(−30)
		// + 3·230 + 200)/8 = 100, y = (3·100 + 100)/8 = 50.
		var curve = new Bezier(new Vector3(0, 0, 0), Vector3.left * 30, Vector3.right * 30, new Vector3(200, 100, 0));
		Assert.Equal(0, curve.GetPointAtTime(0).x);
		Assert.Equal(200, curve.GetPointAtTime(1).x, 3);
		Assert.Equal(100, curve.GetPointAtTime(1).y, 3);
		Assert.Equal(50, curve.GetPointAtTime(0.5f).y, 3);
		Assert.Equal(100, curve.GetPointAtTime(0.5f).x, 3);
	}
}
