/*
 * Shows the top stored ranking score on the title screen and hides both labels when none is
 * stored. It also slides the object in from 200 units left of HomePosition along a Bezier curve,
 * with t rising by 0.02 per frame, about 50 frames.
 */
using UnityEngine;

public class BestScore : MonoBehaviour 
{

 public TextMesh best_title_text;
 public TextMesh best_score_text;
 private Bezier myBezier;
 private float t;
 public GameObject HomePosition;

 bool move_end;
 string language;

 // Use this for initialization
 void Start () 
 {
  language = Application.systemLanguage.ToString();

  if( int.Parse(PlayerPrefs.GetString("RankingScore1", "0")) == 0)
  {
    best_title_text.gameObject.SetActive(false);
    best_score_text.gameObject.SetActive(false);
  }
  else
  {
    if (language == "Japanese")
    {
      best_score_text.text = PlayerPrefs.GetString("RankingScore1", "0") + "点";
    }
    else
    {
      best_score_text.text = PlayerPrefs.GetString("RankingScore1", "0") + "pt";
    }
  }
 }
	
	// Update is called once per frame
	void Update () 
 {
  if(move_end == false)
  {
   Vector3 start_pos = HomePosition.transform.position;
   start_pos.x = start_pos.x - 200;
   myBezier = new Bezier(start_pos,Vector3.left*30f, Vector3.right*30f,HomePosition.transform.position);
   Vector3 point = myBezier.GetPointAtTime(t);
   this.transform.position = point;
  }

  // Clamping t at 1 leaves the object resting on HomePosition.
  if( t < 1.0f )
  {
    t = t + 0.02f;
  }
  else
  {
    t = 1.0f;
  }
 }
}
