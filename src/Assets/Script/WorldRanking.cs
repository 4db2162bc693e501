using UnityEngine;

public class WorldRanking : MonoBehaviour {
	// ---------------------------- //
	// --------- 変数宣言 ---------- //
	// ---------------------------- //
	public WorldRankData[] rank_data_list;
	public TitleBase title_base;
	public bool SetRankingFlg;
	string language;
	// ---------------------------- //
	// --------- メソッド ---------- //
	// ---------------------------- //
	// Use this for initialization
	void Start () {
		language = Application.systemLanguage.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// The first row's state stands for all rows, so all rows are expected to be toggled
		// together.
		if(title_base.SceneState == TitleBase.SCENE_WORLD_RANKING){
			if(rank_data_list[0].gameObject.activeSelf == false){
				for(int i = 0; i < rank_data_list.Length; i++){
					rank_data_list[i].gameObject.SetActive(true);
				}
			}

			// ランキング通信設定
			if(SetRankingFlg == false){
				if(title_base.activity.Call<bool>("GetAccessFlg") == false){
					StartWorldRanking(title_base.activity.Call<string> ("GetRankingData"));
				}
			}

		}else{
			if(rank_data_list[0].gameObject.activeSelf == true){
				for(int i = 0; i < rank_data_list.Length; i++){
					rank_data_list[i].gameObject.SetActive(false);
				}

			}
		}
	}

	
	// ランキングスタート
	private void StartWorldRanking(string world_rank){
		if(world_rank == null) return;

		// Expected format: comma-separated entries, each "score name" split on a space. data[0] is
		// the score and data[1] is the name.
		string[] rank_item = world_rank.Split(','); 
		
		for(int my_rank_count = 0; my_rank_count < rank_item.Length; my_rank_count++){
			if(rank_item[my_rank_count] == null) break;
			// Entries beyond the number of rows are dropped.
			if(my_rank_count >= rank_data_list.Length) break;

			string[] data = rank_item[my_rank_count].Split(' ');
			if(language == "Japanese"){
				rank_data_list[my_rank_count].SetRankData((my_rank_count + 1) + "位", data[1], data[0] + "点");
			}else{
				string num = "th";
				// The index is zero-based, so index 20 shows "21st". Indices 10–12 and 110–112
				// fall through to "th", as 11th–13th require. The lists stop at 192.
				if(my_rank_count == 0 || my_rank_count == 20 || my_rank_count == 30 || my_rank_count == 40 || my_rank_count == 50 || my_rank_count == 60 || my_rank_count == 70 || my_rank_count == 80 || my_rank_count == 90 || my_rank_count == 100 || my_rank_count == 120 || my_rank_count == 130 || my_rank_count == 140 || my_rank_count == 150 || my_rank_count == 160 || my_rank_count == 170 || my_rank_count == 180 || my_rank_count == 190){
					num = "st";
				}
				if(my_rank_count == 1 || my_rank_count == 21 || my_rank_count == 31 || my_rank_count == 41 || my_rank_count == 51 || my_rank_count == 61 || my_rank_count == 71 || my_rank_count == 81 || my_rank_count == 91 || my_rank_count == 101 || my_rank_count == 121 || my_rank_count == 131 || my_rank_count == 141 || my_rank_count == 151 || my_rank_count == 161 || my_rank_count == 171 || my_rank_count == 181 || my_rank_count == 191){
					num = "nd";
				}
				if(my_rank_count == 2 || my_rank_count == 22 || my_rank_count == 32 || my_rank_count == 42 || my_rank_count == 52 || my_rank_count == 62 || my_rank_count == 72 || my_rank_count == 82 || my_rank_count == 92 || my_rank_count == 102 || my_rank_count == 122 || my_rank_count == 132 || my_rank_count == 142 || my_rank_count == 152 || my_rank_count == 162 || my_rank_count == 172 || my_rank_count == 182 || my_rank_count == 192){
					num = "rd";
				}
				rank_data_list[my_rank_count].SetRankData((my_rank_count + 1) + num, data[1], data[0] + "pt");
			}
			// ロード終了設定
			SetRankingFlg = true;
		}
	}


}
