// Stand-in for the game's Android activity (Java) and the world ranking server behind it, kept in
// memory for the run: sent scores are stored under their kind, and a ranking fetch is done at once.
// Sharing and analytics print what would be sent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace jp.co.dravito.lormerio.chalk_cart
{
	public class MainActivity
	{
		readonly Dictionary<int, List<KeyValuePair<int, string>>> server = new Dictionary<int, List<KeyValuePair<int, string>>>();
		bool sent;
		string ranking;

		public void InitAccess() { Console.WriteLine("[server] access ready"); }

		public void CallSendScore(int kind, string name, int score)
		{
			if (!server.ContainsKey(kind)) server[kind] = new List<KeyValuePair<int, string>>();
			server[kind].Add(new KeyValuePair<int, string>(score, name));
			sent = true;
			Console.WriteLine("[server] score " + score + " by" + name + " sent");
		}

		public bool GetSendScoreFlg() { return sent; }

		// "score name" entries, highest first, joined by commas; null when there are none.
		public void CallStartRanking(int kind)
		{
			var entries = server.ContainsKey(kind) ? server[kind].OrderByDescending(e => e.Key).Select(e => e.Key + " " + e.Value).ToList() : new List<string>();
			ranking = entries.Count == 0 ? null : string.Join(",", entries);
		}

		public bool GetAccessFlg() { return false; }
		public string GetRankingData() { return ranking; }

		public void CallSocialIntent() { Console.WriteLine("[share] Chalk Cart"); }
		public void CallSocialIntentScore(int score) { Console.WriteLine("[share] Chalk Cart: " + score); }

		public void CallGoogleAnalyticsEvent(string category, string action, string label, string value)
		{
			Console.WriteLine("[analytics] " + category + " / " + action + " / " + label + " / " + value);
		}
	}
}
