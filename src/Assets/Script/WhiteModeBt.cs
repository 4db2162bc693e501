/*
 * Shows the whiteboard mode toggle with labels in Japanese, or in English for any other system
 * language, and flips the global Define.DEFINE_WHITE_MODE_FLG when clicked. Start shows the label
 * for the current flag, and each click changes the flag and label together.
 */
using UnityEngine;

public class WhiteModeBt : MonoBehaviour {
	// ------------------------ //
	// ------- 変数宣言 ------- //
	// ------------------------ //
	public TextMesh text_sound;
	public TextMesh text_on_off;
	string language;
	string string_text_sound;
	string string_text_on;
	string string_text_off;

	// ---------- サウンド ----------- //
	public SoundManager sound_manager;

	// ------------------------ //
	// ------- メソッド ------- //
	// ------------------------ //
	// Use this for initialization
	void Start () {

		language = Application.systemLanguage.ToString();
		if(language == "Japanese"){
			// Japanese
			string_text_sound = "ホワイトボードモード：";
			string_text_on = "オン";
			string_text_off = "オフ";
		}else{
			// English
			string_text_sound = "Whiteboard mode:";
			string_text_on = "On";
			string_text_off = "Off";
		}
		// テキスト
		text_sound.text = string_text_sound;
		if(Define.DEFINE_WHITE_MODE_FLG){
			text_on_off.text = string_text_on;
		}else{
			text_on_off.text = string_text_off;
		}

		// The button stays hidden until the WhiteModePop preference is nonzero, the same check
		// TitleBase makes.
		if(PlayerPrefs.GetInt("WhiteModePop", 0) == 0) this.gameObject.SetActive(false);
		else this.gameObject.SetActive(true);

	}

	// -------------------------------------------- //
	// --------- ホワイトモード ON, OFF ----------- //
	// -------------------------------------------- //
	// ボタンON, OFF設定
	void ClickWhiteMode(){
		// Flag and label change in the same branch, so the shown text matches the flag after every
		// click.
		if(Define.DEFINE_WHITE_MODE_FLG){
			Define.DEFINE_WHITE_MODE_FLG = false;
			text_on_off.text = string_text_off;
		}else{
			Define.DEFINE_WHITE_MODE_FLG = true;
			text_on_off.text = string_text_on;
		}
	}
}
