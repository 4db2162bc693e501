using UnityEngine;

public class PlayCount : MonoBehaviour 
{

  public TextMesh play_title_text;
  public TextMesh play_count_text;

  string language;

  // Use this for initialization
	void Start () {
    language = Application.systemLanguage.ToString();

    if (language == "Japanese")
    { 
      // The count is shown exactly as stored, and "0" when missing. Non-Japanese text has no
      // suffix.
      play_count_text.text = PlayerPrefs.GetString("PlayCount", "0") + "回";
    }
    else
    {
      play_count_text.text = PlayerPrefs.GetString("PlayCount", "0") + "";
    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
