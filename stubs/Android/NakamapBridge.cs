// Stand-in for the Lobi SDK's Java bridge (com.kayac.nakamap.sdk.unity.NakamapBridge): no Lobi here,
// each call prints its name and arguments. Ready once an account name is set; the Lobi app is not installed.
using System;
using System.Runtime.CompilerServices;

namespace com.kayac.nakamap.sdk.unity
{
	public static class NakamapBridge
	{
		static string accountName;

		static void Log(object[] args, [CallerMemberName] string method = null)
		{
			Console.WriteLine("[Lobi] " + method + "(" + string.Join(", ", args) + ")");
		}

		public static int NakamapIsReady() { return accountName == null ? 0 : 1; }
		public static int NakamapIsInstalled() { return 0; }
		public static void NakamapSetAccountBaseName(string name) { accountName = name; Log(new object[] { name }); }

		public static void NakamapChatView(params object[] a) { Log(a); }
		public static void NakamapOpenChatWithGroupId(params object[] a) { Log(a); }
		public static void NakamapOpenChatWithGroupName(params object[] a) { Log(a); }
		public static void NakamapOpenChatWithMessage(params object[] a) { Log(a); }
		public static void NakamapOpenInvite(params object[] a) { Log(a); }
		public static void NakamapOpenRanking(params object[] a) { Log(a); }
		public static void NakamapOpenRankingWithRankingId(params object[] a) { Log(a); }
		public static void NakamapUserReset(params object[] a) { Log(a); }
		public static void NakamapSignupWithBaseName(params object[] a) { Log(a); }
		public static void NakamapSignupWithEncryptedExternalId(params object[] a) { Log(a); }
		public static void NakamapUpdateEncryptedExternalId(params object[] a) { Log(a); }
		public static void NakamapUpdateUserName(params object[] a) { Log(a); }
		public static void NakamapUpdateUserIcon(params object[] a) { Log(a); }
		public static void postChatWithGroupExternalId(params object[] a) { Log(a); }
		public static void NakamapCreateGroupWithExternalId(params object[] a) { Log(a); }
		public static void NakamapUpdateGroupWithExternalId(params object[] a) { Log(a); }
		public static void NakamapDeleteGroupWithExternalId(params object[] a) { Log(a); }
		public static void NakamapMakeGroupWithName(params object[] a) { Log(a); }
		public static void NakamapJoinGroupWithExternalId(params object[] a) { Log(a); }
		public static void NakamapPartGroupWithExternalId(params object[] a) { Log(a); }
		public static void NakamapAddGroupMembersWithExternalIds(params object[] a) { Log(a); }
		public static void NakamapKickUserWithExternalId(params object[] a) { Log(a); }
		public static void NakamapChangeLeaderWithExternalId(params object[] a) { Log(a); }
		public static void NakamapAddFriendsWithExternalIds(params object[] a) { Log(a); }
		public static void NakamapRemoveFriendWithExternalId(params object[] a) { Log(a); }
		public static void NakamapUnlockStamp(params object[] a) { Log(a); }
		public static void NakamapAskUnlockStamp(params object[] a) { Log(a); }
		public static void NakamapSendRanking(params object[] a) { Log(a); }
		public static void NakamapGetRanking(params object[] a) { Log(a); }
		public static void NakamapGetRankingList(params object[] a) { Log(a); }
		public static void NakamapGetUserRankingList(params object[] a) { Log(a); }
		public static void NakamapRegisterUnreadObserver(params object[] a) { Log(a); }
		public static void NakamapUnregisterUnreadObserver(params object[] a) { Log(a); }
		public static void NakamapRegisterChatViewCloseObserver(params object[] a) { Log(a); }
		public static void NakamapUnregisterChatViewCloseObserver(params object[] a) { Log(a); }
		public static void NakamapRegisterJumpObserver(params object[] a) { Log(a); }
		public static void NakamapUnregisterJumpObserver(params object[] a) { Log(a); }
		public static void NakamapGetJumpObserverMessage(params object[] a) { Log(a); }
	}
}
