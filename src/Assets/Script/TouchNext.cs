/*
 * Shows a text chosen by system language, Japanese or otherwise English, followed by zero to three
 * dots that advance every 21 FixedUpdates and then wrap back to none.
 */
using UnityEngine;

public class TouchNext : MonoBehaviour {
	private int Index;
	private string text_string;
	public TextMesh text_mesh;
	int count;
	
	// ---------- 抽出する文字列 ---------- //
	public string Japanese = string.Empty;
	public string English = string.Empty;

	
	// Use this for initialization
	void Start () {
		string language = Application.systemLanguage.ToString();
		if (language == "Japanese")
		{
			text_string = Japanese;
		}else{
			text_string = English;
		}
	}

	void FixedUpdate () {
		count++;

		// count reaches 21 before it resets, so each dot stage lasts 21 steps and a full cycle
		// lasts 84.
		if(count > 20){
			count = 0;
			Index++;
			
			if(Index > 3){
				Index = 0;
			}
		}

		if(Index == 0){
			text_mesh.text = text_string + string.Empty;
		}else if(Index == 1){
			text_mesh.text = text_string + ".";
		}else if(Index == 2){
			text_mesh.text = text_string + "..";
		}else if(Index == 3){
			text_mesh.text = text_string + "...";
		}

	}
}
