/*
 * Keeps a five-entry high-score table in PlayerPrefs as paired score and date strings and shows it
 * on the title screen. StartRanking fills the five rows once with localized rank suffixes and
 * units. Update shows or hides the rows with the ranking state. The static NewRanking, called from
 * the result screen, inserts a new score in descending order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ranking : MonoBehaviour 
{
 public TitleBase title_base;


 /// <summary>
 /// Index i of both arrays names the PlayerPrefs keys for place i+1; scores are stored as strings.
 /// </summary>
 static private string[] rank_score_define = new string[] {"RankingScore1","RankingScore2","RankingScore3","RankingScore4","RankingScore5"};
 static private string[] rank_date_define  = new string[] {"RankingDate1","RankingDate2","RankingDate3","RankingDate4","RankingDate5"};

 public RankData[] rank_data_list;

 private string language;

	// Use this for initialization
	void Start () 
 {
  language = Application.systemLanguage.ToString();
  StartRanking();
 }
	
	// Update is called once per frame
	void Update () {

   if(title_base.SceneState == TitleBase.SCENE_RANKING )
   {
      // Checking only the first row keeps the loop from running every frame; all rows are toggled
      // together.
      if( rank_data_list[0].gameObject.activeSelf == false)
      {
        for( int i = 0; i < rank_data_list.Length ; i++)
        {
          rank_data_list[i].gameObject.SetActive(true);
        }
      }
   }
   else
   {
      if( rank_data_list[0].gameObject.activeSelf == true)
      {
        for( int i = 0; i < rank_data_list.Length ; i++)
        {
          rank_data_list[i].gameObject.SetActive(false);
        }
      }
   }
	}


public void StartRanking()
{
  if (language == "Japanese")
  {
    // A missing entry shows the placeholder date and a score of 0.
    rank_data_list[0].SetRankData((1) + "位", PlayerPrefs.GetString(rank_date_define[0], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[0], "0") + "点");
    rank_data_list[1].SetRankData((2) + "位", PlayerPrefs.GetString(rank_date_define[1], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[1], "0") + "点");
    rank_data_list[2].SetRankData((3) + "位", PlayerPrefs.GetString(rank_date_define[2], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[2], "0") + "点");
    rank_data_list[3].SetRankData((4) + "位", PlayerPrefs.GetString(rank_date_define[3], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[3], "0") + "点");
    rank_data_list[4].SetRankData((5) + "位", PlayerPrefs.GetString(rank_date_define[4], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[4], "0") + "点");
  }
  else
  {
    rank_data_list[0].SetRankData((1) + "st", PlayerPrefs.GetString(rank_date_define[0], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[0], "0") + "pt");
    rank_data_list[1].SetRankData((2) + "nd", PlayerPrefs.GetString(rank_date_define[1], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[1], "0") + "pt");
    rank_data_list[2].SetRankData((3) + "rd", PlayerPrefs.GetString(rank_date_define[2], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[2], "0") + "pt");
    rank_data_list[3].SetRankData((4) + "th", PlayerPrefs.GetString(rank_date_define[3], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[3], "0") + "pt");
    rank_data_list[4].SetRankData((5) + "th", PlayerPrefs.GetString(rank_date_define[4], "ーーーーーーー"), PlayerPrefs.GetString(rank_score_define[4], "0") + "pt");
  }
}

  public static void NewRanking(int score)
  {
    bool change_flg = false;

   List<int> int_score = new List<int>();
   List<string> disp_date = new List<string>();

    // Loads all five stored scores and dates; missing entries read as 0 and the placeholder.
    for( int i = 0 ; i < rank_score_define.Length ; i++ )
    {
      int_score.Add(int.Parse(PlayerPrefs.GetString(rank_score_define[i], "0")));
      disp_date.Add(PlayerPrefs.GetString(rank_date_define[i], "ーーーーーーー"));
    }

    for( int i = 0 ; i < rank_score_define.Length ; i++ )
    {
      // The score goes in before the first stored score it strictly exceeds, so a tie lands below
      // the equal entry. Example: stored 900, 500, 300, 0, 0 and score 600 gives 900, 600, 500,
      // 300, 0. A score exceeding none leaves the table unchanged.
      if( score > int.Parse(PlayerPrefs.GetString(rank_score_define[i], "0")) )
      {
       int_score.Insert(i,score);
       disp_date.Insert(i,System.DateTime.Now.ToString("yyyy/MM/dd"));
       change_flg = true;
       break;
      }
    }

    if( change_flg == true)
    {
      // Only the first five of the six list entries are written back, so the lowest score drops
      // out.
      for( int i = 0 ; i < rank_score_define.Length ; i++ )
      {
        PlayerPrefs.SetString(rank_score_define[i],""+ int_score[i]);
        PlayerPrefs.SetString(rank_date_define[i],disp_date[i] );
      }
    }
}

}
