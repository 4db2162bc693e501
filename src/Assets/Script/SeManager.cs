/*
 * Plays one configured audio clip through the attached audio source, but only while the stored
 * sound setting equals the sound-on value; the setting is reread on every play.
 */
using UnityEngine;

public class SeManager : MonoBehaviour {
	
    private bool sound_flg = true;
    public AudioClip audio_clip;

    // Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("SoundSettings", Define.SOUND_ON) == Define.SOUND_ON) {
            sound_flg = true;
        }else {
            sound_flg = false;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Play_One() {
        if (PlayerPrefs.GetInt("SoundSettings", Define.SOUND_ON) == Define.SOUND_ON){
            this.audio.PlayOneShot(audio_clip);  
        }
    }

    public void Play_Roop() {
    }
}
