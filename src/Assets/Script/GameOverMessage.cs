/*
 * Runs when a game ends: it shows the message, plays the game-over sound and adds one to the
 * stored play count. Outside EX and easy modes it keeps the longest distance, then it starts the
 * result screen.
 */
using UnityEngine;

public class GameOverMessage : MonoBehaviour {
	public StickPlayer player;
	public Result result;
	public SoundManager sound_manager;

	/// <summary>
	/// ゲームオーバー表示(プレイ回数と最長記録を保存してリザルトへ)
	/// </summary>
	public void StartMessage () {
		this.gameObject.SetActive(true);
		sound_manager.PlayOneShot(SoundManager.SE_GAMEOVER);

		//プレイ回数
		int play_count = int.Parse(PlayerPrefs.GetString(Define.DEFINE_PLAY_COUNT, "0")) + 1;
		// The count is kept as a string, so it is parsed and written back; a missing key counts
		// from 0.
		PlayerPrefs.SetString(Define.DEFINE_PLAY_COUNT, "" + play_count);

		//最長記録(旗を出すモードのみ)
		if(Define.GAME_MODE != Define.DEFINE_EX_MODE && Define.GAME_MODE != Define.DEFINE_EASY_MODE) {
			float record = player.PlayerObject.transform.position.x + player.distance_max;
			// With no stored record, the -100 default lets any distance above -100 be saved.
			if(record > PlayerPrefs.GetFloat(Define.DEFINE_LONGEST_RECORD, -100)) {
				PlayerPrefs.SetFloat(Define.DEFINE_LONGEST_RECORD, record);
			}
		}

		result.StartResult();
	}
}
