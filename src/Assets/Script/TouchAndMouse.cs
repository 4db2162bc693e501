using UnityEngine;

public class TouchAndMouse : MonoBehaviour {
	public StickPlayer player;
	public GameObject touch_next; //タッチ待ちの表示
	private bool StartFlg; //スタートしたらtrue

	void Update () {
		//最初のタッチで手押し車スタート(それまでは重力なしで待機)
		if(!StartFlg && Input.GetMouseButtonDown(0)) {
			StartFlg = true;
			touch_next.SetActive(false);
			player.GetComponent<Rigidbody>().useGravity = true;
			player.PlayerStart();
		}
	}
}
