/*
 * Shows or hides the cannon notice by switching its own object on or off.
 */
using UnityEngine;

public class CannonInfo : MonoBehaviour {
	/// <summary>
	/// 大砲の情報の表示、非表示
	/// </summary>
	public void Pop (bool flg) {
		this.gameObject.SetActive(flg);
	}
}
