/*
 * Holds one row of the world ranking list and fades it as it moves past the TopFade or BottomFade
 * markers. Each frame, Update derives Alpha from the world-space distance beyond the nearer
 * marker. At zero it hides the text object; otherwise it tints all three labels white with that
 * alpha. SetRankData fills the rank, name and score labels.
 */
using UnityEngine;

public class WorldRankData : MonoBehaviour {
	// ---------------------------- //
	// --------- 変数宣言 ---------- //
	// ---------------------------- //
	public TextMesh num_text;
	public TextMesh name_text;
	public TextMesh score_text;
	public GameObject text_object;
	public GameObject TopFade;
	public GameObject BottomFade;
	private float Alpha = 1.0f;
	// ---------------------------- //
	// --------- メソッド ---------- //
	// ---------------------------- //
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// α値計算
		if(gameObject.transform.position.y > TopFade.transform.position.y){
			// Alpha falls linearly over two units: a row 0.5 above TopFade gets 1 - 0.5 / 2 =
			// 0.75, and 2 or more above is clamped to 0.
			Alpha = 1.0f - ((gameObject.transform.position.y - TopFade.transform.position.y) / 2.0f);
			if(Alpha < 0){
				Alpha = 0;
			}
			if(Alpha >= 1.0f){
				Alpha = 0;
			}
		}else if(gameObject.transform.position.y < BottomFade.transform.position.y){
			Alpha = 1.0f - ((BottomFade.transform.position.y - gameObject.transform.position.y) / 2.0f);
			if(Alpha < 0.0f){
				Alpha = 0;
			}
			if(Alpha >= 1.0f){
				Alpha = 0;
			}
		}else{
			Alpha = 1.0f;
		}

		// Textを消す
		if(Alpha <= 0.0f){
			if(text_object.gameObject.activeSelf){
				text_object.gameObject.SetActive(false);
			}
		}else{
			if(text_object.gameObject.activeSelf == false){
				text_object.gameObject.SetActive(true);
			}
		}
		// Textα値
		if(text_object.gameObject.activeSelf){
			num_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
			name_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
			score_text.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, Alpha);
		}
	}

	public void SetRankData(string num, string name, string score){
		num_text.text = num;
		name_text.text = name;
		score_text.text = score;
	}
}
