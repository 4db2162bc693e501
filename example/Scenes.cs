// The scenes, built in code as Unity would load them: "Title", "GameScene" and the two SDK
// sample scenes, with every public field that a script reads wired as in the editor.
using System.Linq;
using UnityEngine;

/// <summary>
/// Scene builders for the example host: Register stores each builder in Engine.scenes under its
/// scene name, and Program calls Register before loading the first scene. Every builder makes new
/// objects and sets each script's references by hand, as the editor would.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Sounds makes one child per name, in this order, so se_manager[i] carries the clip named
	/// SoundEffects[i], and the child object has that same name; there are 16.
	/// </summary>
	static readonly string[] SoundEffects = { "se_cannon_ride", "se_cannon_shot", "se_chalk_gauge", "se_gameover", "se_line", "se_push", "se_score", "se_speedup",
		"se_star", "se_start_count", "se_tips", "se_needle", "se_magnet", "se_magnet_time", "se_chalk", "se_star_big" };

	/// <summary>
	/// The two sample scenes are a single object holding a single script each.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["Title"] = Title;
		Engine.scenes["GameScene"] = GameScene;
		Engine.scenes["Sample"] = () => Obj("Sample").AddComponent<Sample>();
		Engine.scenes["NakamapUnitySample"] = () => Obj("NakamapUnitySample").AddComponent<NakamapUnitySampleScript>();
	}

	/// <summary>
	/// Builds the title: five screens side by side under one Screens container, with the title
	/// widgets in the middle and the help, ranking, world ranking and series screens around them,
	/// all sharing one SoundManager.
	/// </summary>
	static void Title()
	{
		Obj("Main Camera");
		var title = Obj("TitleBase").AddComponent<TitleBase>();
		// Each scene builds its own SoundManager; nothing here carries one from the title into the
		// game scene.
		var sounds = Sounds();
		var bgm = Obj("BGM").AddComponent<AudioSource>();
		bgm.clip = new AudioClip { name = "bgm_title" };
		// The screens slide sideways in one container: the title in the middle.
		var screens = Obj("Screens");
		// The field named GameScene receives the Screens container, not the game scene.
		title.GameScene = screens;
		title.fade = Fade();
		title.sound_manager = sounds;
		// One sprite with two entries in its collection, cart_1 and buggy_1.
		title.PlayerSelect = Sprite("PlayerSelect", screens, 30, -8, "cart_1", "buggy_1");
		title.FirstDialog = Label("FirstDialog", screens, 0, 0, "はじめてのプレイです。ヘルプを見ますか？", "First play! See the help?").gameObject;
		title.ExDialog = Label("ExDialog", screens, 0, 0, "EXモードはとても速いぞ！遊びますか？", "EX mode is very fast! Play it?").gameObject;
		// The logo sprite lists both logos, and LanguageTex is given the same two names.
		var logo = Sprite("Logo", screens, 0, 25, "logo_ja", "logo_en").gameObject.AddComponent<LanguageTex>();
		logo.Japanese = "logo_ja";
		logo.English = "logo_en";
		Label("StartLabel", screens, 0, 5, "スタート", "Start").gameObject.AddComponent<WhiteModeTextColor>();
		Label("NewLabel", screens, 15, 5, "NEW!", "NEW!").gameObject.AddComponent<NewText>().color = new Color(1, 0.3f, 0.3f, 0.3f);
		Label("HelpLabel", screens, -45, 28, "ヘルプ", "Help").gameObject.AddComponent<TextColor>().color = new Color(1, 1, 0.6f);

		// HomePosition is a separate object at the same spot, not a child of the panel, so moving
		// the panel leaves it where the panel started.
		var best = Obj("BestScore", screens, -30, 18).AddComponent<BestScore>();
		best.HomePosition = Obj("BestScoreHome", screens, -30, 18);
		best.best_title_text = Label("BestTitle", best.gameObject, 0, 2, "ベストスコア", "Best score");
		best.best_score_text = Text("BestScoreText", best.gameObject, 0, -2);
		var count = Obj("PlayCount", screens, 30, 18).AddComponent<PlayCount>();
		count.play_title_text = Label("PlayTitle", count.gameObject, 0, 2, "プレイ回数", "Plays");
		count.play_count_text = Text("PlayCountText", count.gameObject, 0, -2);
		var sound = Obj("SoundBt", screens, -30, -25).AddComponent<SoundBt>();
		sound.text_sound = Text("SoundText", sound.gameObject, 0, 0);
		sound.text_on_off = Text("SoundOnOff", sound.gameObject, 14, 0);
		sound.sound_audio = bgm;
		sound.sound_manager = sounds;
		var white = Obj("WhiteModeBt", screens, 20, -25).AddComponent<WhiteModeBt>();
		white.text_sound = Text("WhiteModeText", white.gameObject, 0, 0);
		white.text_on_off = Text("WhiteModeOnOff", white.gameObject, 16, 0);
		white.sound_manager = sounds;
		title.WhiteModeBt = white.gameObject;
		var tips = Obj("Tips", screens, 0, -12).AddComponent<Tips>();
		tips.TipsPosition = Obj("TipsPosition", screens, 0, -12);
		tips.text_text = Enumerable.Range(0, 6).Select(i => Text("Tips" + i, tips.gameObject, 0, -2 * i)).ToArray();
		tips.sound_manager = sounds;
		tips.title_base = title;
		// This object is top-level, not under Screens, and has score sending switched on.
		Obj("LobiAccountVerification").AddComponent<LobiAccountVerification>().ScoreSendFlg = true;

		// The side screens sit at multiples of 113.6: ranking at +113.6, world ranking at +227.2,
		// help at -113.6 and series at -227.2. Bringing the ranking to the middle therefore means
		// moving Screens by -113.6.
		var rankingScreen = Obj("RankingScreen", screens, 113.6f, 0);
		Label("RankingTitle", rankingScreen, 0, 25, "ランキング", "Ranking");
		var ranking = Obj("Ranking", rankingScreen).AddComponent<Ranking>();
		ranking.title_base = title;
		// Five rows at y = 23 - 8n: 15, 7, -1, -9 and -17.
		ranking.rank_data_list = Enumerable.Range(1, 5).Select(n =>
		{
			var row = Obj("Rank" + n, rankingScreen, 0, 23 - 8 * n).AddComponent<RankData>();
			row.num_text = Text("Rank" + n + " num", row.gameObject, -30, 0);
			row.date_text = Text("Rank" + n + " date", row.gameObject, 0, 0);
			row.score_text = Text("Rank" + n + " score", row.gameObject, 30, 0);
			return row;
		}).ToArray();

		var worldScreen = Obj("WorldRankingScreen", screens, 227.2f, 0);
		Label("WorldRankingTitle", worldScreen, 0, 25, "ワールドランキング", "World ranking");
		var world = Obj("WorldRanking", worldScreen).AddComponent<WorldRanking>();
		world.title_base = title;
		title.world_ranking = world;
		var top = Obj("TopFade", worldScreen, 0, 20);
		var bottom = Obj("BottomFade", worldScreen, 0, -20);
		// Thirty rows at y = 24 - 6n, from 18 down to -156. Only rows 1 to 7 (18 to -18) lie
		// between TopFade at 20 and BottomFade at -20, and every row shares those two fades.
		world.rank_data_list = Enumerable.Range(1, 30).Select(n =>
		{
			var row = Obj("WorldRank" + n, worldScreen, 0, 24 - 6 * n).AddComponent<WorldRankData>();
			// The three texts share one child, text_object, so they can be moved or hidden
			// together, apart from the row.
			row.text_object = Obj("WorldRank" + n + " texts", row.gameObject);
			row.num_text = Text("WorldRank" + n + " num", row.text_object, -30, 0);
			row.name_text = Text("WorldRank" + n + " name", row.text_object, 0, 0);
			row.score_text = Text("WorldRank" + n + " score", row.text_object, 30, 0);
			row.TopFade = top;
			row.BottomFade = bottom;
			return row;
		}).ToArray();

		var helpScreen = Obj("HelpScreen", screens, -113.6f, 0);
		var help = Obj("HelpScene", helpScreen).AddComponent<HelpScene>();
		help.title_base = title;
		help.help_page_all = Obj("HelpPages", helpScreen);
		// Three page sprites, help_1 to help_3, are stacked at the origin of HelpPages.
		help.help_page = Enumerable.Range(1, 3).Select(n => Sprite("HelpPage" + n, help.help_page_all, 0, 0, "help_" + n).gameObject).ToArray();
		// HelpHand holds the world position it has as the title opens: where the help screen shows it, (10, -10).
		Sprite("HelpHand", help.help_page[0], 10 - helpScreen.transform.localPosition.x, -10, "hand").gameObject.AddComponent<HelpHand>();

		var series = Obj("SeriesAppScreen", screens, -227.2f, 0);
		Label("SeriesAppTitle", series, 0, 25, "シリーズアプリ", "Series apps");
		Sprite("IconCannon", series, -30, 0, "icon_cannon");
		Sprite("IconJump", series, 0, 0, "icon_jump");
		Sprite("IconChameleon", series, 30, 0, "icon_chameleon");
	}

	/// <summary>
	/// Builds the play scene around one Player under PlayerObject. The scripts reach each other
	/// only through the fields set here, so any field left unset stays null. Items, the cannon and
	/// the effects are each placed once, at fixed points.
	/// </summary>
	static void GameScene()
	{
		var sounds = Sounds();
		// The cart waits at its start, high enough for a run of a few seconds.
		var start = Obj("PlayerObject", null, 0, 20);
		// The Player is a child at local (0, 0), so its world position starts at (0, 20).
		var go = Obj("Player", start);
		go.tag = "Player";
		// Gravity starts off; Cannon's FixedUpdate is one place that turns it on, when it fires.
		go.AddComponent<Rigidbody>().useGravity = false;
		go.AddComponent<MeshRenderer>();
		go.AddComponent<SphereCollider>().radius = 4.5f;
		go.AddComponent<tk2dSprite>().collection = new[] { "cart_1" };
		go.AddComponent<tk2dSpriteAnimator>();
		var player = go.AddComponent<StickPlayer>();
		player.PlayerObject = start;
		player.sound_manager = sounds;
		player.speed_display = Text("Speed", null, -40, 28);
		player.distance_text = Text("Distance", null, 40, 28);
		// The magnet area is a top-level object, not under the player, and the two are linked both
		// ways.
		player.player_magnet_area = Obj("PlayerMagnetArea").AddComponent<PlayerTracking>();
		player.player_magnet_area.player = player;
		player.InvincibleEffect = Obj("InvincibleEffect", go).AddComponent<ParticleSystem>();
		var smoke = Obj("Smoke", go);
		smoke.AddComponent<ParticleSystem>();
		player.smoke = smoke.AddComponent<Smoke>();
		player.score = Obj("Score").AddComponent<Score>();
		var gauge = Obj("LineGauge", null, 0, 25).AddComponent<LineGauge>();
		gauge.gauge = Sprite("Gauge", gauge.gameObject, 0, 0, "gauge");
		gauge.gauge_sub = Sprite("GaugeSub", gauge.gameObject, 0, 0, "gauge_sub");
		player.chalk_line_manager = Obj("ChalkLineManager").AddComponent<ChalkLineManager>();
		player.chalk_line_manager.line_gauge = gauge;
		// The cannon notice starts inactive; CannonInfo.Pop switches it, and Cannon hides it again
		// after firing.
		player.cannon_info = Label("CannonInfo", null, 0, 10, "大砲で発射！", "Cannon!").gameObject.AddComponent<CannonInfo>();
		player.cannon_info.gameObject.SetActive(false);
		player.dead_anime = Engine.Prefab(Sprite("DeadAnime", null, 0, 0, "dead_1").gameObject).AddComponent<DeadAnime>();
		// Neither object has a component or is set in a field, so a script can reach them only by
		// name, as GameObject.Find does.
		Obj("EffectParent");
		Obj("StarPosition", null, -45, 28);

		var result = Obj("Result").AddComponent<Result>();
		Label("ResultTitle", result.gameObject, 0, 20, "リザルト", "Result");
		result.chalk_text = Text("TopSpeed", result.gameObject, 0, 10);
		result.distance_text = Text("ResultDistance", result.gameObject, 0, 5);
		result.star_text = Text("Stars", result.gameObject, 0, 0);
		result.total_text = Text("Total", result.gameObject, 0, -5);
		Sprite("RetryBt", result.gameObject, -40, -20, "retry_bt");
		Sprite("StageBt", result.gameObject, -15, -20, "stage_bt");
		Sprite("TitleBt", result.gameObject, 10, -20, "title_bt");
		// The same button object is also assigned to SendScore.SendBt below.
		result.send_score_bt = Sprite("SendScoreBt", result.gameObject, 35, -20, "send_score_bt").gameObject;
		result.house_ad = result.gameObject.AddComponent<HouseAd>();
		result.fade = Fade();
		result.sound_manager = sounds;
		result.player = player;
		result.score = player.score;
		result.line_gauge = gauge;
		// Player and result refer to each other.
		player.result = result;
		// The message starts inactive; GameOverMessage.StartMessage activates it and then calls
		// result.StartResult.
		var message = Label("GameOverMessage", null, 0, 15, "ゲームオーバー", "GAME OVER").gameObject.AddComponent<GameOverMessage>();
		message.player = player;
		message.result = result;
		message.sound_manager = sounds;
		message.gameObject.SetActive(false);
		player.gameover_message = message;
		var send = Obj("SendScore").AddComponent<SendScore>();
		send.total_score_text = Text("SendTotal", send.gameObject, 0, 10);
		send.send_text = Label("SendText", send.gameObject, -15, -15, "送信", "Send");
		send.cancel_text = Label("CancelText", send.gameObject, 15, -15, "キャンセル", "Cancel");
		send.result = result;
		send.SendBt = result.send_score_bt;
		send.sound_manager = sounds;
		result.send_score = send;
		// The prompt text carries TouchNext with both language strings, and TouchAndMouse holds
		// the prompt's object.
		var touch = Obj("TouchAndMouse").AddComponent<TouchAndMouse>();
		var prompt = Text("TouchNext", null, 0, 0);
		var next = prompt.gameObject.AddComponent<TouchNext>();
		next.text_mesh = prompt;
		next.Japanese = "タッチでスタート";
		next.English = "Touch to start";
		touch.player = player;
		touch.touch_next = prompt.gameObject;
		result.touch_and_mouse = touch;
		Sprite("LongestFlag", null, 0, 0, "flag").gameObject.AddComponent<LongestFlag>();

		// One of each item at (10, 15), tagged with its kind; the sprite name is the tag in lower
		// case, so BigStar uses bigstar.
		foreach (var tag in new[] { "Star", "BigStar", "Chalk", "Magnet", "SpeedUp", "Cannon", "Needle" })
		{
			var item = Sprite(tag, null, 10, 15, tag.ToLower()).gameObject;
			item.tag = tag;
			// Needle gets a solid collider; every other item is a trigger.
			item.AddComponent<SphereCollider>().isTrigger = tag != "Needle";
		}
		// The cannon is the item the loop just made, found by name, since it is the only active
		// object named Cannon here.
		var cannon = GameObject.Find("Cannon");
		cannon.transform.rotation = Quaternion.Euler(0, 0, 20);
		var shooter = cannon.AddComponent<Cannon>();
		shooter.player = player;
		// Tilted 20° about z, transform.right is (cos 20°, sin 20°, 0). A shot at 40 therefore
		// adds about (37.6, 13.7, 0) to the player's velocity, replacing the script's default of
		// 50.
		shooter.shot_speed = 40;

		// Effects placed in the scene: a star's sparkle, a star flying to the score, broken smoke.
		var sparkle = Obj("GetSterEffect", null, 10, 15);
		sparkle.AddComponent<ParticleSystem>();
		sparkle.AddComponent<GetSterEffect>();
		var flying = Obj("MoveStarParticle", null, 10, 15);
		// The particle field points at the ParticleSystem on the same object.
		flying.AddComponent<MoveStarParticle>().particle = flying.AddComponent<ParticleSystem>();
		var broken = Obj("BrokenSmoke", null, 10, 0);
		broken.AddComponent<ParticleSystem>();
		broken.AddComponent<BrokenSmoke>();
	}

	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to the parent: Obj("Rank1",
	/// rankingScreen, 0, 15) ends at world (113.6, 15). Setting the parent afterwards would keep
	/// the world point instead.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// The MeshRenderer is added next to the TextMesh, and the TextMesh is what is returned; its
	/// text starts unset.
	/// </summary>
	static TextMesh Text(string name, GameObject parent, float x, float y)
	{
		var go = Obj(name, parent, x, y);
		go.AddComponent<MeshRenderer>();
		return go.AddComponent<TextMesh>();
	}

	/// <summary>
	/// The Language component holds both strings; the TextMesh text itself is left unset here.
	/// </summary>
	static TextMesh Label(string name, GameObject parent, float x, float y, string japanese, string english)
	{
		var text = Text(name, parent, x, y);
		var language = text.gameObject.AddComponent<Language>();
		language.Japanese = japanese;
		language.English = english;
		return text;
	}

	/// <summary>
	/// The names become the sprite's collection in order; with none given, the collection is an
	/// empty array.
	/// </summary>
	static tk2dSprite Sprite(string name, GameObject parent, float x, float y, params string[] names)
	{
		var sprite = Obj(name, parent, x, y).AddComponent<tk2dSprite>();
		sprite.collection = names;
		return sprite;
	}

	/// <summary>
	/// Creates a new top-level SoundManager with one SeManager child per SoundEffects name.
	/// </summary>
	static SoundManager Sounds()
	{
		var sounds = Obj("SoundManager").AddComponent<SoundManager>();
		sounds.se_manager = SoundEffects.Select(clip =>
		{
			var se = Obj(clip, sounds.gameObject);
			se.AddComponent<AudioSource>();
			var manager = se.AddComponent<SeManager>();
			manager.audio_clip = new AudioClip { name = clip };
			return manager;
		}).ToArray();
		return sounds;
	}

	/// <summary>
	/// Creates a top-level cover with a MeshRenderer, which Fade reaches through renderer to set
	/// its colour.
	/// </summary>
	static Fade Fade()
	{
		var cover = Obj("Fade");
		cover.AddComponent<MeshRenderer>();
		return cover.AddComponent<Fade>();
	}
}
