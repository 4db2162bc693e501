/*
 * Holds the shared constants: integer codes for the game modes and sound settings, key names for
 * saved values, Unity tag names, and ad ids. A few static fields, GAME_MODE and the Pro,
 * white-mode and droid-mode flags, can be changed at run time and are shared by every script that
 * reads them.
 */
using UnityEngine;

public class Define : MonoBehaviour {
	
	// Game modes
	public const int DEFINE_NORMAL_MODE = 0;
	/// <summary>
	/// The mode codes 0 to 2 are plain ints. GAME_MODE is an int, not a type that limits it to
	/// these codes.
	/// </summary>
	public const int DEFINE_EX_MODE = 1;
	
	public const int DEFINE_EASY_MODE = 2;
	
	// Sound
	public const int SOUND_ON = 0;
	public const int SOUND_OFF = 1;
	
	// Save
	public const string DEFINE_SOUND_SETTINGS = "SoundSettings";
	public const string PUBLISHER_ID_ANDROID = "YOUR_PUBLISHER_ID_ANDROID";
	
	public const string DEFINE_START_TITLE = "StartTitle";
	
	// Tags
	public const string DEFINE_TAG_LINE = "Line";
	/// <summary>
	/// Each tag string must exactly match a tag defined in the project's tag settings.
	/// </summary>
	public const string DEFINE_TAG_GOAL = "Goal";
	public const string DEFINE_TAG_BLOCK = "Block";
	public const string DEFINE_TAG_STAR = "Star";
	public const string DEFINE_TAG_SPEED_UP = "SpeedUp";
	public const string DEFINE_TAG_BREAK_POINT = "BreakPoint";
	public const string DEFINE_TAG_NEEDLE = "Needle";
	public const string DEFINE_TAG_CANNON = "Cannon";
	public const string DEFINE_TAG_JUMP_BOX = "JumpBox";
	public const string DEFINE_TAG_CHALK = "Chalk";
	public const string DEFINE_TAG_MAGNET = "Magnet";
	public const string DEFINE_TAG_BIGSTAR = "BigStar";
	public const string DEFINE_TAG_PLAYER = "Player";
	public const string DEFINE_TAG_PLAYER_MAGNET_AREA = "PlayerMagnetArea";
	
	// Ranking
	public const string DEFINE_RANKING_SCORE_1 = "RankingScore1";
	/// <summary>
	/// The five score keys and the five date keys below share the same index from 1 to 5.
	/// </summary>
	public const string DEFINE_RANKING_SCORE_2 = "RankingScore2";
	public const string DEFINE_RANKING_SCORE_3 = "RankingScore3";
	public const string DEFINE_RANKING_SCORE_4 = "RankingScore4";
	public const string DEFINE_RANKING_SCORE_5 = "RankingScore5";
	
	public const string DEFINE_RANKING_DATE_1 = "RankingDate1";
	public const string DEFINE_RANKING_DATE_2 = "RankingDate2";
	public const string DEFINE_RANKING_DATE_3 = "RankingDate3";
	public const string DEFINE_RANKING_DATE_4 = "RankingDate4";
	public const string DEFINE_RANKING_DATE_5 = "RankingDate5";
	
	// Save data
	public const string DEFINE_MAX_SPEED = "MaxSpeed";
	public const string DEFINE_PLAY_COUNT = "PlayCount";
	
	public const int DEFINE_SERVER_KIND = 228;
	public const string DEFINE_SAVE_NAME = "SaveName";
	public const string DEFINE_LONGEST_RECORD = "LongestRecord";
	
	// Language test flag
	public const bool LANGUAGE_TEST_FLG = false;
	
	// English
	public const string LANGUAGE_TEST = "English";
	
	/// <summary>
	/// These are static rather than const, so their values can change at run time and last across
	/// scene loads.
	/// </summary>
	public static bool UnityProFlg = true;
	
	public const string DEFINE_FIRST_PLAY = "FirstPlay";
	
	public const string DEFINE_EX_PLAY = "ExPlay";
	
	public static int GAME_MODE;
	
	public const string DEFINE_WHITE_MODE_POP = "WhiteModePop";
	
	public const int DEFINE_WHITE_MODE_POP_SCORE = 10000;
	
	/// <summary>
	/// WhiteModeTextColor reads this flag only in its Start, so changing it later does not recolour
	/// text that has already started.
	/// </summary>
	public static bool DEFINE_WHITE_MODE_FLG = false;
	
	public static bool DEFINE_DROID_MODE_FLG = false;

	public const string DEFINE_AD_ID = "YOUR_AD_ID";
	public const string DEFINE_DIRECT_ID = "YOUR_DIRECT_ID";
}
