/*
 * Drives the title screen by sliding one GameScene object sideways between five panels: title,
 * ranking, world ranking, help and series apps. Handlers set SceneState, and FixedUpdate eases
 * GameScenePosition toward that panel each physics step. Starting the game fires the fade and sets
 * load_flg, after which the back key does nothing. Start keeps the Android activity and registers
 * NakamapUnity observers; later calls reuse that activity behind platform checks. PlayerPrefs keys
 * StartTitle, FirstPlay and ExPlay carry state across launches.
 */
using UnityEngine;

public class TitleBase : MonoBehaviour {
	// ---------- シーン番号 ----------- //
	public const int SCENE_TITLE = 0;
	/// <summary>
	/// Each scene constant is used as an index into FadePosition, so a new scene needs a matching
	/// entry there.
	/// </summary>
	public const int SCENE_RANKING = 1;
	public const int SCENE_WORLD_RANKING = 2;
	public const int SCENE_HELP = 3;
	public const int SCENE_SERIES_APP = 4;

	// ---------- タイトル用 ----------- //
	public Fade fade;
	public GameObject GameScene;
	public GameObject TitleScene;
	public GameObject RankingScene;
	private Vector3 GameScenePosition;
	/// <summary>
	/// Target x of GameScene for each SceneState index: title 0, ranking -113.6, world ranking
	/// -227.2, help 113.6, series apps 227.2. Each gap of 113.6 is eight steps of 14.2.
	/// </summary>
	private float[] FadePosition = {0.0f ,-113.6f ,-227.2f,113.6f,227.2f};
	public int SceneState;
	private bool SceneChangeFlg;

	// ---------- 通信用 ----------- //
	private AndroidJavaClass unityPlayer;
	/// <summary>
	/// Fetched in Start only on Android and null elsewhere, which is why every call on it sits
	/// behind a platform check.
	/// </summary>
	public  AndroidJavaObject activity;
	public WorldRanking world_ranking;

	// ---------- サウンド ----------- //
	public SoundManager sound_manager;

	// ---------- 初回ダイアログ用 ----------- //
	public GameObject FirstDialog;
	public GameObject ExDialog;

	// ---------- ロード用 ----------- //
	private bool load_flg;

	// ---------- 戻るボタン用 ----------- //
	private bool back_flg;

	// ---------- ホワイトモードボタン 用 ----------- //
	public GameObject WhiteModeBt;

	// ---------- マシン選択 用 ----------- //
	public tk2dSprite PlayerSelect;

	/// <summary>
	/// Base account name handed to NakamapUnity, read in Start from the SaveName preference.
	/// </summary>
	public string LobiName;

	// Use this for initialization
	void Start () {
		// Android用
		if(Application.platform == RuntimePlatform.Android){   
			// 通信
			AndroidJNI.AttachCurrentThread();
			// The thread is attached before these JNI calls; the activity is fetched once and kept
			// for the button handlers.
			unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			activity.Call("InitAccess");

			//AdManagerの切り替え
			AdManager.instance.SetDirectTap(true, 50, 2, "'horizontal'", "'bottom-right'");
		}

		//広告スタート
		AdManager.instance.ShowAdBanner (true);

		// プレイヤーセレクト設定
		if(Define.DEFINE_DROID_MODE_FLG) PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("buggy_1");
		else PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("cart_1");

		// 初期設定
		GameScenePosition = GameScene.transform.localPosition;
		// A stored StartTitle of 1 opens on the ranking panel. The snapped x reaches the transform
		// on the first FixedUpdate, so no slide is shown.
		if(PlayerPrefs.GetInt("StartTitle", 0) == 1){
			SceneState = SCENE_RANKING;
			GameScenePosition.x = FadePosition[SceneState];
		}
		FirstDialog.SetActive(false);
		ExDialog.SetActive(false);
		// The white mode button stays hidden until the WhiteModePop preference is nonzero.
		if(PlayerPrefs.GetInt("WhiteModePop", 0) == 0) this.WhiteModeBt.SetActive(false);

		//Lobi用
		LobiName = PlayerPrefs.GetString("SaveName", string.Empty);
		// An empty saved name falls back to a fixed Japanese default, so NakamapUnity is never
		// given an empty base name.
		if(LobiName == string.Empty)LobiName = "ユーザー";

		if(Application.platform == RuntimePlatform.Android){   
			//lobi用
			NakamapUnity.NakamapSetClientId ("YOUR_LOBI_CLIENT_ID");
			NakamapUnity.NakamapSetAccountBaseName (LobiName);
			Debug.Log("NakamapUnity.NakamapIsReady() : " + NakamapUnity.NakamapIsReady());
			Debug.Log("NakamapUnity.NakamapIsInstalled() : " + NakamapUnity.NakamapIsInstalled());
			// Only the unread observer depends on NakamapUnity being ready; the chat-close and
			// jump observers are registered regardless. Each registration passes this GameObject's
			// name and a callback method name.
			if (NakamapUnity.NakamapIsReady ()) {
				NakamapUnity.NakamapRegisterUnreadObserver (name, "NakamapRegisterUnreadObserverCallback", false);
			}
			NakamapUnity.NakamapRegisterChatViewCloseObserver (name, "NakamapRegisterChatViewCloseObserverCallback");
			NakamapUnity.NakamapRegisterJumpObserver (name, "NakamapRegisterJumpObserverCallback");
			NakamapUnity.NakamapGetJumpObserverMessage ();
		}
	}
	
	// 戻るボタンは毎フレーム見て、次のFixedUpdateで処理する
	void Update () {
		// GetKeyUp is true only in the frame the key is released, and FixedUpdate may not run in
		// that frame. So the press is latched here and consumed once below.
		if (Input.GetKeyUp(KeyCode.Escape)) back_flg = true;
	}

	void FixedUpdate () {
		if (back_flg) {
			back_flg = false;
			// Once a fade to the game has started, load_flg stays set and the back key is ignored.
			if(!load_flg){
				// On the title panel, back offers the exit screen on Android; on any other panel
				// it slides back to the title. Both paths clear StartTitle.
				if(SceneState == SCENE_TITLE){
					PlayerPrefs.SetInt("StartTitle", 0);
					if(Application.platform == RuntimePlatform.Android){   
						//終了画面を出す
						ExchangerPluginAndroid.ShowFinishScreen(false,false);
					}
				}else{
					SceneState = SCENE_TITLE;
					PlayerPrefs.SetInt("StartTitle",0);
				}
			}
		}

		//タイトルフェード用
		if(GameScenePosition.x < FadePosition[SceneState] - 0.1f){
			// Moves 454.4 / 32 = 14.2 units per step toward the target, so title (0) to world
			// ranking (-227.2) takes 16 steps. The ±0.1 band stops it once close, so leftover
			// rounding does not make it bounce back and forth.
			GameScenePosition.x += (454.4f / 32);
		}else if(GameScenePosition.x > FadePosition[SceneState] + 0.1f){
			GameScenePosition.x -= (454.4f / 32);
		}
		GameScene.transform.localPosition = GameScenePosition;
	}

	// ---------------------------------- //
	// ---------- ボタン関数 ------------ //
	// ---------------------------------- //
	// ゲームスタートボタン
	private void ClickGoGameScene() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		// The mode is stored first. On first play, only the dialog opens and this returns, so the
		// player must press start again afterwards.
		Define.GAME_MODE = Define.DEFINE_NORMAL_MODE;
		// 初回ダイアログ
		if(PlayerPrefs.GetInt("FirstPlay", 0) == 0){
			FirstDialog.SetActive(true);
			return;
		}else{
			// 広告終了
			AdManager.instance.SetFelloState(false);
			//Fedeを作動させてスタートさせる
			fade.StartFade("GameScene");	
			// Marks the title as leaving, which blocks back-key handling in FixedUpdate from here
			// on.
			load_flg = true;
			if(Application.platform == RuntimePlatform.Android){   
				//広告終了
				AdManager.instance.ShowAdBanner (false);
				AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'", "'bottom'");
			}
		}

	}

	// ゲームスタートボタンイージーモード
	private void ClickGoGameSceneEasy() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		Define.GAME_MODE = Define.DEFINE_EASY_MODE;
		// 初回ダイアログ
		if(PlayerPrefs.GetInt("FirstPlay", 0) == 0){
			FirstDialog.SetActive(true);
			return;
		}else{
			// 広告終了
			AdManager.instance.SetFelloState(false);
			//Fedeを作動させてスタートさせる
			fade.StartFade("GameScene");	
			load_flg = true;
			if(Application.platform == RuntimePlatform.Android){   
				//広告終了
				AdManager.instance.ShowAdBanner (false);
				AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'", "'bottom'");
			}
		}
	}

	// EX設定
	private void ClickGoGameSceneEx() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		Define.GAME_MODE = Define.DEFINE_EX_MODE;
		// 初回ダイアログ
		if(PlayerPrefs.GetInt("FirstPlay", 0) == 0){
			FirstDialog.SetActive(true);
			return;
		}else if(PlayerPrefs.GetInt("ExPlay", 0) == 0){
			// The EX dialog is checked only after the first-play dialog has been passed. ClickExOk
			// then starts the game directly, since GAME_MODE is already EX.
			ExDialog.SetActive(true);
			return;
		}else{
			// 広告終了
			AdManager.instance.SetFelloState(false);
			//Fedeを作動させてスタートさせる
			fade.StartFade("GameScene");	
			load_flg = true;
			if(Application.platform == RuntimePlatform.Android){   
				//広告終了
				AdManager.instance.ShowAdBanner (false);
				AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'", "'bottom'");
			}
		}
	}


	// ゲームスタートボタンホワイトモード
	private void ClickGoGameSceneWhite() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		// 初回ダイアログ
		if(PlayerPrefs.GetInt("FirstPlay", 0) == 0){
			FirstDialog.SetActive(true);
			return;
		}else{
			//Fedeを作動させてスタートさせる
			fade.StartFade("GameScene");	
			load_flg = true;
			if(Application.platform == RuntimePlatform.Android){   
				//広告終了
				AdManager.instance.ShowAdBanner (false);
				AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'", "'bottom'");
			}
		}
	}

	// タイトルに戻るボタン
	private void ClickGoTitleScene() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		SceneState = SCENE_TITLE;
		PlayerPrefs.SetInt("StartTitle",0);
	}

	// ヘルプボタン
	private void ClickGoHelpScene(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		SceneState = SCENE_HELP;
		PlayerPrefs.SetInt("StartTitle",0);
		// Analytics
		if(Application.platform == RuntimePlatform.Android){   
			//画面表示
			activity.Call("CallGoogleAnalyticsEvent","アクティブ","ボタン","ヘルプ","1");
		}
	}

	// ランキングへ飛ぶボタン（スコアランキング）
	private void ClickGoRankingScene() {
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		SceneState = SCENE_RANKING;
	}

	// ランキングへ飛ぶボタン（ワールドランキング）
	private void ClickGoWorldRankingScene(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		SceneState = SCENE_WORLD_RANKING;
		// The ranking request is sent only while world_ranking.SetRankingFlg is false; the panel
		// switches either way.
		if(!world_ranking.SetRankingFlg){
			if(Application.platform == RuntimePlatform.Android){   
				//ランキング通信スタート
				activity.Call("CallStartRanking",Define.DEFINE_SERVER_KIND);
			}
		}
		// Analytics
		if(Application.platform == RuntimePlatform.Android){   
			//画面表示
			activity.Call("CallGoogleAnalyticsEvent","アクティブ","ボタン","ワールドランキング","1");
		}
	}

	// シェアするボタン
	private void ClickShare(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		if(Application.platform == RuntimePlatform.Android){   
			// シェア
			activity.Call("CallSocialIntent");
		}
	}

	// ダイアログ「はい」ボタン
	private void ClickFirstOk(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		// Agreeing sends the player to the help panel. Either answer sets FirstPlay to 1, so later
		// start presses skip the dialog.
		SceneState = SCENE_HELP;
		PlayerPrefs.SetInt("StartTitle",0);
		FirstDialog.SetActive(false);
		PlayerPrefs.SetInt("FirstPlay", 1);
	}

	// ダイアログ「いいえ」ボタン
	private void ClickFirstCancel(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		FirstDialog.SetActive(false);
		PlayerPrefs.SetInt("FirstPlay", 1);
	}

	// EXダイアログ「はい」ボタン
	private void ClickExOk(){
		// 広告終了
		AdManager.instance.SetFelloState(false);
		// Starts the game at once in the EX mode set by ClickGoGameSceneEx, and sets ExPlay so the
		// next EX press skips the dialog.
		fade.StartFade("GameScene");
		load_flg = true;
		if(Application.platform == RuntimePlatform.Android){   
			//広告終了
			AdManager.instance.ShowAdBanner (false);
			AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'", "'bottom'");
		}
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		PlayerPrefs.SetInt("StartTitle",0);
		ExDialog.SetActive(false);
		PlayerPrefs.SetInt("ExPlay", 1);
	}

	// EXダイアログ「いいえ」ボタン
	private void ClickExCancel(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		ExDialog.SetActive(false);
		// Declining still sets ExPlay, so the next EX press starts the game without asking.
		PlayerPrefs.SetInt("ExPlay", 1);
	}

	// ゲームフィードを見るボタン
	private void ClickGameFeat(){
		if(Application.platform == RuntimePlatform.Android){   
			// Fetches the current activity afresh rather than using the stored one, and passes it
			// to the static show method.
			AndroidJavaClass gamefeat_class = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

			gamefeat_class.CallStatic("show",jo);
		}
	}

	// マシン設定
	private void ClickPlayer(){
		// Toggles the machine, keeping the flag and the preview sprite matched the same way Start
		// chose them.
		if(Define.DEFINE_DROID_MODE_FLG){
			Define.DEFINE_DROID_MODE_FLG = false;
			PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("cart_1");
		}else{
			Define.DEFINE_DROID_MODE_FLG = true;
			PlayerSelect.spriteId = PlayerSelect.GetSpriteIdByName("buggy_1");
		}
	}

	// Lobiチャット
	private void ClickLobiChat(){
		if(Application.platform == RuntimePlatform.Android){   
			NakamapUnity.NakamapChatView ();
		}
	}

	// Lobiランキング
	private void ClickLobiRanking(){
		if(Application.platform == RuntimePlatform.Android){   
			NakamapUnity.NakamapOpenRankingEntries ("ChalkCart");
		}
	}

	// シリーズアプリボタン
	private void ClickSeriesApp(){
		// SE
		sound_manager.PlayOneShot(SoundManager.SE_PUSH);
		// Only slides to the series app panel; the icon handlers below open each app's store
		// listing through Application.OpenURL.
		SceneState = SCENE_SERIES_APP;
	}
			
	private void ClickIconCannon(){
		Application.OpenURL("market://details?id=jp.co.dravito.lormerio.chalk_cannon");
	}

	private void ClickIconJump(){
		Application.OpenURL("market://details?id=jp.co.dravito.lormerio.chalk_jump");
	}

	private void ClickIconChameleon(){
		Application.OpenURL("market://details?id=jp.co.dravito.lormerio.chalk_dash");
	}
}
