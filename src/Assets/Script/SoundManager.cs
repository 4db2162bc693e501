/*
 * Maps integer sound-effect codes to entries of an inspector-assigned SeManager array and plays
 * the chosen one.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static int SE_CANNON_SHOT = 1;
	public static int SE_CANNON_RIDE = 0;
	public static int SE_CHALK_GAUGE = 2;
	public static int SE_GAMEOVER = 3;
	public static int SE_LINE = 4;
	public static int SE_PUSH = 5;
	public static int SE_SCORE = 6;
	public static int SE_SPEEDUP = 7;
	public static int SE_STAR = 8;
	public static int SE_START_COUNT = 9;
	public static int SE_TIPS = 10;
	public static int SE_NEEDLE = 11;
	public static int SE_MAGNET = 12;
	public static int SE_MAGNET_TIME = 13;
	public static int SE_CHALK = 14;
	public static int SE_STAR_BIG = 15;

    public SeManager[] se_manager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// num is used directly as an array index, e.g. SE_STAR_BIG needs at least 16 entries; an
    /// out-of-range code throws.
    /// </summary>
    public void PlayOneShot(int num) {
        se_manager[num].Play_One();
    }
}
