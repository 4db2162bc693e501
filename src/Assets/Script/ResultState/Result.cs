/*
 * Shows the end-of-run score breakdown and sends the player onward. StartResult reads the top
 * speed, farthest distance and star score. For some modes it records their sum in the local
 * ranking, then starts a state machine. FixedUpdate steps that machine, counting each figure up on
 * screen in turn and then playing a sound once. Each button handler first calls FinishDispScore,
 * so a tap during the count-up only completes the display and a later tap performs the action.
 */
using UnityEngine;

public class Result : MonoBehaviour
{
 public LineGauge line_gauge;
 public TouchAndMouse touch_and_mouse;
  public Score score;
 public TextMesh chalk_text;
 public TextMesh distance_text;
 public TextMesh star_text;
 public TextMesh total_text;

 private float chalk_float;
 private float distance_float;
 private float star_float;
 /// <summary>
 /// The target the displayed total counts toward. It starts at the chalk figure and each finished
 /// phase adds the next figure; SendScore and ClickShare read it as the final score.
 /// </summary>
 public float total_float;

 private float disp_chalk_float;
 private float disp_distance_float;
 private float disp_star_float;
 private float disp_total_float;

 /// <summary>
 /// Per-step increments, each a thirtieth of its target, so every phase takes about thirty fixed
 /// updates.
 /// </summary>
 private float disp_chalk_plus;
 private float disp_distance_plus;
 private float disp_star_plus;

 private float ResultTime;

 public Fade fade;

 const int STATE_NONE = 0;
 const int STATE_CHALK = 1;
 const int STATE_DISTANCE = 2;
 const int STATE_STAR = 3;
 const int STATE_TOTAL = 4;
 const int STATE_END = 5;
 private int State;

 public SendScore send_score;

 string language;

 bool sound_flg;

 public SoundManager sound_manager;

 public StickPlayer player;
 public HouseAd house_ad;


 public GameObject send_score_bt;

 private AndroidJavaClass unityPlayer;
 public AndroidJavaObject activity;



	// Use this for initialization
	void Start ()
  {
    if( Application.platform == RuntimePlatform.Android)
    {
      unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    // Score sending is offered in normal mode and in any unlisted mode, but not in easy or EX
    // mode.
    if( Define.GAME_MODE == Define.DEFINE_NORMAL_MODE )
    {
      send_score_bt.SetActive(true);
    }
    else if( Define.GAME_MODE == Define.DEFINE_EASY_MODE )
    {
      send_score_bt.SetActive(false);
    }
    else if( Define.GAME_MODE == Define.DEFINE_EX_MODE )
    {
      send_score_bt.SetActive(false);
    }
    else
    {
      send_score_bt.SetActive(true);
    }

    PlayerPrefs.SetInt("StartTitle",0);

    // Stays hidden, with FixedUpdate idle, until StartResult activates it.
    this.gameObject.SetActive(false);
    language = Application.systemLanguage.ToString();

	}
	
	void FixedUpdate ()
  {
    switch(State)
    {
      case STATE_NONE:
        return;
      case STATE_CHALK:
        // A phase adds its step to both its own figure and the running total until it reaches its
        // target. It then snaps both to exact values, adds the next figure to total_float and
        // moves on. Example: chalk 50 steps by about 1.67 and reaches 50 after 30 updates.
        if( disp_chalk_float < chalk_float )
        {
          disp_chalk_float += disp_chalk_plus;
          disp_total_float += disp_chalk_plus;
        }
        else
        {
          disp_chalk_float =  chalk_float;
          disp_total_float = total_float;
          total_float += distance_float;
          State = STATE_DISTANCE;
        }
        break;
      case STATE_DISTANCE:
        if( disp_distance_float < distance_float )
        {
          disp_distance_float += disp_distance_plus;
          disp_total_float += disp_distance_plus;
        }
        else
        {
          disp_distance_float = distance_float;
          disp_total_float = total_float;
          total_float += star_float;
          State = STATE_STAR;
        }
        break;
      case STATE_STAR:
        if( disp_star_float < star_float )
        {
          disp_star_float += disp_star_plus;
          disp_total_float += disp_star_plus;
        }
        else
        {
          disp_star_float = star_float;
          disp_total_float = total_float;
          State = STATE_TOTAL;
        }
        break;
      case STATE_TOTAL:
        // sound_flg limits the score sound to one play while the state stays at STATE_TOTAL.
        if( sound_flg == false )
        {
          sound_flg = true;
          sound_manager.PlayOneShot(SoundManager.SE_SCORE);
        }
        break;
    }

    ResultTime += Time.deltaTime;

    // chalk_float is top speed times ten, so dividing by ten shows the speed itself; a distance of
    // 1234 shows as 123m.
    chalk_text.text = ( int ) (disp_chalk_float / 10) + "km/h";
    distance_text.text = ( int ) (disp_distance_float / 10) + "m";

    if (language == "Japanese")
    {
      star_text.text = (int)(disp_star_float) + "点";
      total_text.text = (int)(disp_total_float) + "点";
    }
    else
    {
      star_text.text = (int)(disp_star_float) + "pt";
      total_text.text = (int)(disp_total_float) + "pt";
    }

	}


  public void StartResult()
  {
    this.gameObject.SetActive(true);
    // Scaling by ten makes speed weigh more in the score; a top speed of 12.5 contributes 125.
    chalk_float = (player.max_speed) * 10.0f;
    distance_float = ( int )touch_and_mouse.player.distance_max;
    star_float = score.score;
    total_float = chalk_float;

    disp_chalk_plus = chalk_float/30f;
    disp_distance_plus = distance_float/30f;
    disp_star_plus = star_float/30f;

    // The truncated sum is what the ranking stores, e.g. 125 + 40 + 1234 = 1399.
    int score_calc = (int)(chalk_float + star_float + distance_float);

    if( Define.GAME_MODE == Define.DEFINE_NORMAL_MODE)
    {
      Ranking.NewRanking(score_calc);

      if( score_calc > Define.DEFINE_WHITE_MODE_POP_SCORE )
      {
        PlayerPrefs.SetInt("WhiteModePop",1);
      }

    }
    else if( Define.GAME_MODE == Define.DEFINE_EASY_MODE )
    {
    }
    else if( Define.GAME_MODE == Define.DEFINE_EX_MODE )
    {
    }
    else
    {
      Ranking.NewRanking(score_calc);
    }

    State = STATE_CHALK;

    if( Application.platform == RuntimePlatform.Android)
    {
      AdManager.instance.ShowAdBanner(true);
      AdManager.instance.SetDirectTap(true, 60, 5, "'vertical'","'top-left'");
    }
  }


  private bool FinishDispScore()
  {
    // Returns true only when all three figures had already reached their targets. Otherwise it
    // snaps them and returns false, and the caller skips its action for this tap. Either way the
    // total is rebuilt and the state jumps to STATE_TOTAL.
    bool ret_flg = true;

    if( disp_chalk_float < chalk_float )
    {
      disp_chalk_float = chalk_float;
      ret_flg = false;
    }
    if( disp_distance_float < distance_float )
    {
      disp_distance_float = distance_float;
      ret_flg = false;
    }
    if( disp_star_float < star_float )
    {
      disp_star_float = star_float;
      ret_flg = false;
    }

      total_float = disp_chalk_float + disp_distance_float + disp_star_float;
      disp_total_float = total_float;
      State = STATE_TOTAL;

    return ret_flg;
  }

void ClickRetryBt()
{
  sound_manager.PlayOneShot(SoundManager.SE_PUSH);
  if( FinishDispScore() == true )
  {
    fade.StartFade("GameScene");

    if( Application.platform == RuntimePlatform.Android)
    {
      AdManager.instance.ShowAdBanner(false);
      AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'","'bottom'");
    }
  }
}

void ClickStageBt()
{
  sound_manager.PlayOneShot(SoundManager.SE_PUSH);
  if( FinishDispScore() == true )
  {
    fade.StartFade("Title");
    // StartTitle is saved as 1 here and 0 by the title button, so the two routes into the title
    // scene differ in PlayerPrefs.
    PlayerPrefs.SetInt("StartTitle",1);

    if( Application.platform == RuntimePlatform.Android)
    {
      AdManager.instance.ShowAdBanner(false);
      AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'","'bottom'");
    }
  }
}

void ClickTitleBt()
{
    sound_manager.PlayOneShot(SoundManager.SE_PUSH);
    if( FinishDispScore() == true )
    {
      fade.StartFade("Title");
    AdManager.instance.SetFelloState(true);
      PlayerPrefs.SetInt("StartTitle",0);


      if( Application.platform == RuntimePlatform.Android)
      {
        AdManager.instance.ShowAdBanner(false);
        AdManager.instance.SetDirectTap(false, 50, 4, "'horizontal'","'bottom'");
      }
    }
}

void ClickSendScoreBt()
{
    sound_manager.PlayOneShot(SoundManager.SE_PUSH);

    if( FinishDispScore() == true )
    {
        send_score.StartSendScore();
    }
}

void ClickSkipScore()
{
  FinishDispScore();
}

void ClickShare()
{
  sound_manager.PlayOneShot(SoundManager.SE_PUSH);
  if(FinishDispScore() == true)
  {
   if( Application.platform == RuntimePlatform.Android)
    {
      // Passes the truncated final total to a method on the Android activity; on other platforms
      // nothing happens.
      activity.Call("CallSocialIntentScore", (int)total_float);     
 
    }
  }
}

}
