/*
 * Lets the player name and submit the final score from the result screen. Start loads the GUI skin
 * and text box texture, restores the last saved name and hides the panel; StartSendScore shows it
 * with Result's total. While active, OnGUI draws an eight-character name field scaled from a
 * 1136x640 layout to the screen. The send handler passes the name and total to the Android
 * activity and a ranking plugin and saves the name. After that, Update hides the send button once
 * the activity reports the send.
 */
using UnityEngine;

public class SendScore : MonoBehaviour
{
private AndroidJavaClass unityPlayer;
private AndroidJavaObject activity;

  public TextMesh total_score_text;
  public TextMesh send_text;
  public TextMesh cancel_text;


  public Result result;

  private GUISkin guiSkin;
  private Texture2D userIdTexture ;

  private string inputNameStr = "";
  private Rect inputFormRect;


  /// <summary>
  /// Reference layout size; OnGUI scales the GUI matrix by screen size over these, so inputFormRect
  /// is in layout units.
  /// </summary>
  private float BaseWindowX = 1136f;
  private float BaseWindowY = 640f;

  string language;

  bool click_send_flg;

  public GameObject SendBt;

  public SoundManager sound_manager;

 void OnGUI()
 {
  
  float sw = BaseWindowX;
  float sh = BaseWindowY;
  GUI.skin = guiSkin;
  
  GUIStyle fieldStyle = GUI.skin.GetStyle("textField");
  GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 ((Screen.width / sw), (Screen.height / sh), 1));
  
  GUI.skin.settings.cursorColor = Color.black;
  
  fieldStyle.normal.background
   = fieldStyle.focused.background
   = fieldStyle.active.background
   = fieldStyle.hover.background
   = userIdTexture;
  
  // Returns the edited text every frame and caps input at eight characters.
  inputNameStr = GUI.TextField( inputFormRect, inputNameStr, 8 );
 }


 void LoadResources()
 {
  guiSkin = (GUISkin) Resources.Load("GUI Skin/NameGUISkin");
  userIdTexture = (Texture2D) Resources.Load("Texture/text_box");
   
  // Centres the text box in the layout: a 400-pixel-wide texture starts at x = 568 - 200 = 368.
  inputFormRect = new Rect( BaseWindowX/2 - userIdTexture.width/2f, BaseWindowY/2 - userIdTexture.height/2f, userIdTexture.width, userIdTexture.height);
  inputNameStr = PlayerPrefs.GetString("SaveName",string.Empty);
 }



 void Start()
 {
    total_score_text.renderer.material.color = new Color(0f, 0f, 0f, 1.0f);
    send_text.renderer.material.color = new Color(0f, 0f, 0f, 1.0f);
    cancel_text.renderer.material.color = new Color(0f, 0f, 0f, 1.0f);

    if( Application.platform == RuntimePlatform.Android)
    {
      unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    LoadResources();

    this.gameObject.SetActive(false);
    language = Application.systemLanguage.ToString();
 }

 void Update()
 {
  // Polls the activity each frame after a send until it reports success, then removes the send
  // button so it cannot be tapped again.
  if( click_send_flg == true)
  {
    if( SendBt.activeSelf == true)
    {
        if( Application.platform == RuntimePlatform.Android)
        {
          if( activity.Call<bool>("GetSendScoreFlg") == true )
          {          
            SendBt.SetActive(false);
          }
        }
    }
  }
 }


	public void StartSendScore()
	{
    this.gameObject.SetActive(true);
    sound_manager.PlayOneShot(SoundManager.SE_PUSH);

    if (language == "Japanese")
    {
      total_score_text.text = (int)(result.total_float) + "点";
    }
    else
    {
      total_score_text.text = (int)(result.total_float) + "pt";
    }
	}

void ClickSendScoreSendBt()
{
  if( Application.platform == RuntimePlatform.Android)
  {

    sound_manager.PlayOneShot(SoundManager.SE_PUSH);
    // An empty name falls back to a localized placeholder; every name gets a leading full-width
    // space before being passed on.
    if (inputNameStr == string.Empty)
    {
      if (language == "Japanese")
      {
        activity.Call("CallSendScore", Define.DEFINE_SERVER_KIND, "　名無し", (int)result.total_float);

        if (NakamapUnity.NakamapIsReady())
        {
          NakamapUnity.NakamapSendRanking(this.name, "NakamapSendRankingCallback", "id", "ChalkCart", (int)result.total_float, false);
        }
      }
      else
      {
        activity.Call("CallSendScore", Define.DEFINE_SERVER_KIND, "　Nameless", (int)result.total_float);

        if (NakamapUnity.NakamapIsReady())
        {
          NakamapUnity.NakamapSendRanking(this.name, "NakamapSendRankingCallback", "id", "ChalkCart", (int)result.total_float, false);
        }
      }
    }
    else
    {
      activity.Call("CallSendScore", Define.DEFINE_SERVER_KIND, "　" + inputNameStr, (int)result.total_float);
      if (NakamapUnity.NakamapIsReady())
      {
        NakamapUnity.NakamapSendRanking(this.name, "NakamapSendRankingCallback", "id", "ChalkCart", (int)result.total_float, false);
      }
    }

    // Saves even an empty name, so the field opens empty next time.
    PlayerPrefs.SetString("SaveName",inputNameStr);
    click_send_flg = true;
  }

}

void ClickSendScoreCancelBt()
{
  sound_manager.PlayOneShot(SoundManager.SE_PUSH);
  this.gameObject.SetActive(false);
}



}
