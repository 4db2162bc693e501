/*
 * Holds the three labels of one ranking row and fills them with rank, date and score text.
 */
using UnityEngine;

public class RankData : MonoBehaviour 
{

  public TextMesh num_text;
  public TextMesh date_text;
  public TextMesh score_text;

  public void SetRankData(string num,string date,string score)
 {
    num_text.text = num;
    date_text.text = date;
    score_text.text = score;
} 
}
