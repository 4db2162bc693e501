/*
 * Moves the object to the x stored under "LongestRecord" in PlayerPrefs (default -100) and keeps
 * its y and z. In easy and EX modes it deactivates the object instead.
 */
using UnityEngine;

public class LongestFlag : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (Define.GAME_MODE == Define.DEFINE_NORMAL_MODE) {
			this.gameObject.transform.position = new Vector3 (PlayerPrefs.GetFloat ("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);	
		}else if(Define.GAME_MODE == Define.DEFINE_EASY_MODE){//お題モードなら消える
			this.gameObject.SetActive(false);
		}else if(Define.GAME_MODE == Define.DEFINE_EX_MODE){//目標達成モードなら消える
			this.gameObject.SetActive(false);
		} else {
			// Any mode value other than the three named ones gets the same placement as normal
			// mode.
			this.gameObject.transform.position = new Vector3 (PlayerPrefs.GetFloat ("LongestRecord", -100), gameObject.transform.position.y, gameObject.transform.position.z);	
		}
	}
}
