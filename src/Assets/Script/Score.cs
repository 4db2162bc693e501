using UnityEngine;

public class Score : MonoBehaviour {
	public int score; //星で集めた点数

	/// <summary>
	/// 点数加算
	/// </summary>
	public void AddScore (int point) {
		score += point;
	}
}
