/*
 * Sends the saved RankingScore1 to the NakamapUnity ranking once at start, if ScoreSendFlg is set
 * and the score is positive. If NakamapUnity is not ready, the object deactivates itself.
 */
using UnityEngine;

#pragma warning disable 0649
public class LobiAccountVerification : MonoBehaviour {
	string MyRank1Score;
	public bool ScoreSendFlg;
	int SendScore;

	// Use this for initialization
	void Start () {
		//int型変換　マイナスならフラグを落とす
		if(ScoreSendFlg == true) {
			MyRank1Score = PlayerPrefs.GetString("RankingScore1", "0");
			try {
				SendScore = int.Parse (MyRank1Score);
			} catch {
				// A failed parse leaves SendScore at 0, so the check below clears the flag as
				// well.
				ScoreSendFlg = false;
				Debug.Log ("Change_Error");
			}
			if (SendScore <= 0){ //0だったらニックネームが毎回書き換わるので送信しない
				ScoreSendFlg = false;
			}
		}

		if (NakamapUnity.NakamapIsReady ()) {
			if(ScoreSendFlg == true) {
				NakamapUnity.NakamapSendRanking (name, "NakamapSendRankingCallback", "id", "ChalkCart", SendScore, false);
			}
		} else {
			gameObject.SetActive(false);
		}
	}
}
#pragma warning restore 0649
