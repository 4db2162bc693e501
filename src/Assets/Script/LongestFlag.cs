using UnityEngine;

public class LongestFlag : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (Define.GAME_MODE == 0) {
			this.gameObject.transform.position = new Vector3 (PlayerPrefs.GetFloat ("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);	
		}else if(Define.GAME_MODE == 2){//お題モードなら消える
			this.gameObject.SetActive(false);
		}else if(Define.GAME_MODE == 1){//目標達成モードなら消える
			this.gameObject.SetActive(false);
		} else {
			this.gameObject.transform.position = new Vector3 (PlayerPrefs.GetFloat ("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);	
		}
	}
}
