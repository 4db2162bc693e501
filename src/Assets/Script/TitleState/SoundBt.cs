/*
 * Shows and toggles the stored sound setting on the title screen. Start writes localized labels
 * and plays the audio source when the setting, which defaults to on, is on. ClickSoundBt flips the
 * PlayerPrefs value, updates the label and starts or stops the source. It plays the push sound
 * only when turning sound on.
 */
using UnityEngine;

public class SoundBt : MonoBehaviour 
{
  public TextMesh text_sound;
  public TextMesh text_on_off;
  string language;
  string string_text_sound;
  string string_text_on;
  string string_text_off;

  public AudioSource sound_audio;

  public SoundManager sound_manager;

	// Use this for initialization
	void Start () {
   language = Application.systemLanguage.ToString();

   if (language == "Japanese")
   { 
     string_text_sound = "現在のサウンド設定：";
     string_text_on = "オン";
     string_text_off = "オフ";
   }
   else
   {
     string_text_sound = "Sound setting now:";
     string_text_on = "On";
     string_text_off = "Off";
   }

   text_sound.text = string_text_sound;

   if( PlayerPrefs.GetInt("SoundSettings", Define.SOUND_ON) == Define.SOUND_ON)
   {
     text_on_off.text = string_text_on;
     sound_audio.Play();
   }
   else
   {
     text_on_off.text = string_text_off;
   }

	}

void ClickSoundBt()
{
 if( PlayerPrefs.GetInt("SoundSettings", Define.SOUND_ON) == Define.SOUND_ON)
  {
   PlayerPrefs.SetInt("SoundSettings",Define.SOUND_OFF);
   text_on_off.text = string_text_off;
   sound_audio.Stop();
  }
  else
  {
   PlayerPrefs.SetInt("SoundSettings",Define.SOUND_ON);
   text_on_off.text = string_text_on;
   sound_audio.Play();
   sound_manager.PlayOneShot(SoundManager.SE_PUSH);
  }
}

}
