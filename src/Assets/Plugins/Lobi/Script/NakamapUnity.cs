/*
 * Exposes static C# methods that each forward to a static method on one Java bridge class through
 * Unity's AndroidJavaClass, making a synchronous JNI call on Android. Every bridge call opens its
 * own AndroidJavaClass and disposes it in a using block, so no Java handle or other state persists
 * between calls. Operations with results take a GameObject name and a callback method name as
 * plain strings; the sample script passes its own name and string-taking methods, so replies come
 * back as messages, not return values. Enums and bools cross as ints and ID lists as comma-joined
 * strings.
 */
using UnityEngine;
using System.Collections.Generic;

public class NakamapUnity
{
    /// <summary>
    /// The StatusCode indicates a condition of an API which a server sent.
    /// </summary>
    public static class NKAPIStatusCode {
        /// <summary>
        /// A server successfully processed an API request.
        /// </summary>
        public static string Success = "0";
        /// <summary>
        /// Network error happened for a connection to a server.
        /// </summary>
        public static string NetworkError = "100";
        /// <summary>
        /// An error occurred in a server prosessing a request.
        /// </summary>
        /// <remarks>
        /// This is an error caused by a system in a server, not by a request which is sent. For example, DB connecting error, etc.
        /// </remarks>
        public static string ResponseError = "101";
        /// <summary>
        /// An error occurred in a server prosessing a request.
        /// </summary>
        /// <remarks>
        /// This is an error caused by a request which is sent, it is necessary to correct the parameters which you are sent and to execute requests again.
        /// </remarks>
        public static string FatalError = "102";
    }

    /// <summary>
    /// A direction of a pointer.
    /// </summary>
    public enum ArrowDirection {
        Up,
        Left,
        Right
    };
    
    /// <summary>
    /// A range of ranking scoreboard.
    /// </summary>
    public enum RankingRange {
        Today,
        Week,
        All,
        LastWeek    
    }
    
    /// <summary>
    /// Sort order.
    /// </summary>
    public enum RankingCursorOrigin {
        Top,
        Self
    }
    
    /// <summary>
    /// Passes false for the flag, so it behaves the same as the bool overload called with false.
    /// </summary>
    public static void NakamapChatView()
    {
        // The using block disposes the AndroidJavaClass right after the call, releasing its JNI
        // class reference; the class name string must match the Java class exactly, or
        // constructing it throws.
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapChatView", false);
    }
    
    public static void NakamapChatView(bool isPrivateGroupList)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapChatView", isPrivateGroupList);
    }
    
    public static void NakamapChatView(float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapChatView();
    }

    public static void NakamapChatView (float origin_x, float origin_y, ArrowDirection direction, bool isPrivateGroupList)
    {
        NakamapChatView(isPrivateGroupList);
    }

    /// <summary>
    /// group_ex_id crosses unchanged; no null or empty check is made in C#.
    /// </summary>
    public static void NakamapOpenChatWithGroupId(string group_ex_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenChatWithGroupId", group_ex_id);
    }
    
    public static void NakamapOpenChatWithGroupId(string group_ex_id, float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenChatWithGroupId(group_ex_id);
    }

    public static void NakamapOpenChatWithGroupName(string group_ex_id, string group_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenChatWithGroupName", group_ex_id, group_name);
    }
    
    public static void NakamapOpenChatWithGroupName(string group_ex_id, string group_name, float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenChatWithGroupName(group_ex_id, group_name);
    }

    public static void NakamapOpenChatWithMessage(string group_ex_id, string message)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenChatWithMessage", group_ex_id, message);
    }
    
    public static void NakamapOpenChatWithMessage(string group_ex_id, string message, float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenChatWithMessage(group_ex_id, message);
    }

    public static void NakamapOpenInvite(string url)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenInvite", url);
    }
    
    public static void NakamapOpenInvite(string url, float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenInvite(url);
    }
    
    public static void NakamapOpenRanking()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenRanking");
    }
    
    public static void NakamapOpenRanking(float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenRanking();
    }

    /// <summary>
    /// The Java method called is named differently from this C# method; keep that string exactly as
    /// written, since JNI looks methods up by exact name, case included.
    /// </summary>
    public static void NakamapOpenRankingEntries(string ranking_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapOpenRankingWithRankingId", ranking_id);
    }

    public static void NakamapOpenRankingEntries(string ranking_id, float origin_x, float origin_y, ArrowDirection direction)
    {
        NakamapOpenRankingEntries(ranking_id);
    }

    /// <summary>
    /// Java returns an int, and only exactly 1 maps to true; 0 or any other value yields false. The
    /// bridge is queried on every call, so the answer is never cached.
    /// </summary>
    public static bool NakamapIsReady()
    {
        // The false default is always overwritten inside the using; if the bridge call throws, the
        // exception propagates instead of returning false.
        bool is_ready = false;
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            is_ready = cls.CallStatic<int>("NakamapIsReady") == 1;
        return is_ready;
    }
    
    /// <summary>
    /// Same int-to-bool rule as the readiness check: true only when Java returns 1.
    /// </summary>
    public static bool NakamapIsInstalled() {
        bool is_installed = false;
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            is_installed = cls.CallStatic<int>("NakamapIsInstalled") == 1;
        return is_installed;
    }

    public static void NakamapUserReset()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUserReset");
    }
    
    public static void NakamapSetClientId(string client_id) {
        Debug.Log("NakamapSetClientId is iOS only");
    }

    /// <summary>
    /// Takes no callback target, so C# receives no result from this call.
    /// </summary>
    public static void NakamapSetAccountBaseName(string user_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapSetAccountBaseName", user_name);
    }
    
    public static void NakamapSetInvitation(string message_title, string download_url)
    {
        Debug.Log("NakamapSetInvitation does not currently support.");
    }
    
    public static void NakamapSetInvitationWithCode(string message_title, string download_url, string code)
    {
        Debug.Log("NakamapSetInvitationWithCode does not currently support.");
    }

    public static void NakamapSetInvitationText(string invitation_text) {
        Debug.Log("In Android, please replace string resource named lobisdk_invitation_message.");
        Debug.Log("ex.");
        Debug.Log("<string name=\"lobisdk_invitation_message\">message for invitation</string>");
    }
    
    public static void NakamapSetInvitationURL(string invitation_url) {
        Debug.Log("NakamapSetInvitationURL is iOS only.");
    }

    /// <summary>
    /// Pattern shared by the calls below: game_object_name and callback_method_name tell Java where
    /// to deliver the result, and id is passed through unchanged. The method returns void, so any
    /// result can only come back through that named callback.
    /// </summary>
    public static void NakamapSignupWithBaseName(string game_object_name, string callback_method_name, string id, string user_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapSignupWithBaseName", game_object_name, callback_method_name, id, user_name);
    }
    
    /// <summary>
    /// encrypted_ex_id and iv are forwarded exactly as given; no encryption or encoding happens in
    /// C#, so the caller must supply both already prepared.
    /// </summary>
    public static void NakamapSignupWithEncryptedExternalId(string game_object_name, string callback_method_name, string id, string user_name, string encrypted_ex_id, string iv)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapSignupWithEncryptedExternalId", game_object_name, callback_method_name, id, user_name, encrypted_ex_id, iv);
    }
    
    public static void NakamapUpdateEncryptedExternalId(string game_object_name, string callback_method_name, string id, string encrypted_ex_id, string iv)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUpdateEncryptedExternalId", game_object_name, callback_method_name, id, encrypted_ex_id, iv);
    }
    
    /// <summary>
    /// Same callback pattern; the new user_name is the only extra argument.
    /// </summary>
    public static void NakamapUpdateUserName(string game_object_name, string callback_method_name, string id, string user_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUpdateUserName", game_object_name, callback_method_name, id, user_name);
    }
    
    /// <summary>
    /// file_path is sent as a plain string; the C# side does not check that the file exists.
    /// </summary>
    public static void NakamapUpdateUserIcon(string game_object_name, string callback_method_name, string id, string file_path)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUpdateUserIcon", game_object_name, callback_method_name, id, file_path);
    }
    
    public static void NakamapGetUnreadGroupCount (string game_object_name, string callback_method_name, string id)
    {
        Debug.Log("Not supported yet");
    }
    
    /// <summary>
    /// The Java name here starts lowercase and ends in "Id", unlike this C# name; JNI matching is
    /// case-sensitive, so the string must stay exactly as written.
    /// </summary>
    public static void NakamapPostChatWithGroupExternalID (string game_object_name, string callback_method_name, string id, string group_external_id, string message, string file_path)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("postChatWithGroupExternalId", game_object_name, callback_method_name, id, group_external_id, message, file_path);
    }
    
    public static void NakamapCreateGroupWithExternalId(string game_object_name, string callback_method_name, string id, string group_external_id, string group_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapCreateGroupWithExternalId", game_object_name, callback_method_name, id, group_external_id, group_name);
    }
    
    public static void NakamapUpdateGroupWithExternalId(string game_object_name, string callback_method_name, string id, string group_external_id, string group_name, string description)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUpdateGroupWithExternalId", game_object_name, callback_method_name, id, group_external_id, group_name, description);
    }
    
    public static void NakamapDeleteGroupWithExternalId(string game_object_name, string callback_method_name, string id, string group_external_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapDeleteGroupWithExternalId", game_object_name, callback_method_name, id, group_external_id);
    }

    public static void NakamapMakeGroupWithName (string game_object_name, string callback_method_name, string id, string group_name, List<string> user_external_ids)
    {
        // Joins the IDs with commas, e.g. ["u1", "u2"] becomes "u1,u2" and an empty list becomes
        // ""; a null list throws at ToArray, and a null entry joins as empty text. IDs must not
        // contain commas, since the whole list crosses as one string.
        string user_external_ids_string = string.Join(",", user_external_ids.ToArray());
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapMakeGroupWithName", game_object_name, callback_method_name, id, group_name, user_external_ids_string);
    }
    
    public static void NakamapJoinGroupWithExternalId(string game_object_name, string callback_method_name, string id, string group_external_id, string group_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapJoinGroupWithExternalId", game_object_name, callback_method_name, id, group_external_id, group_name);
    }
    
    public static void NakamapPartGroupWithExternalId(string game_object_name, string callback_method_name, string id, string group_external_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapPartGroupWithExternalId", game_object_name, callback_method_name, id, group_external_id);
    }
    
    public static void NakamapAddGroupMembersWithExternalIds(string game_object_name, string callback_method_name, string id, List<string> user_external_ids, string group_external_id)
    {
        // Same comma joining as group creation, e.g. ["a"] becomes "a"; the joined ID string goes
        // before group_external_id in the Java argument order, the reverse of the kick and leader
        // calls.
        string user_external_ids_string = string.Join(",", user_external_ids.ToArray());
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapAddGroupMembersWithExternalIds", game_object_name, callback_method_name, id, user_external_ids_string, group_external_id);
    }
    
    public static void NakamapKickUserWithExternalId(string game_object_name, string callback_method_name, string id, string user_external_id, string group_external_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapKickUserWithExternalId", game_object_name, callback_method_name, id, user_external_id, group_external_id);
    }
    
    public static void NakamapChangeLeaderWithExternalId(string game_object_name, string callback_method_name, string id, string user_external_id, string group_external_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapChangeLeaderWithExternalId", game_object_name, callback_method_name, id, user_external_id, group_external_id);
    }
    
    public static void NakamapAddFriendsWithExternalIds(string game_object_name, string callback_method_name, string id, List<string> user_external_ids)
    {
        // Same comma joining; a list of one ID becomes just that ID with no comma.
        string user_external_ids_string = string.Join(",", user_external_ids.ToArray());
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapAddFriendsWithExternalIds", game_object_name, callback_method_name, id, user_external_ids_string);
    }

    public static void NakamapRemoveFriendWithExternalId(string game_object_name, string callback_method_name, string id, string user_external_id)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapRemoveFriendWithExternalId", game_object_name, callback_method_name, id, user_external_id);
    }
    
    public static void NakamapUnlockStamp(string game_object_name, string callback_method_name, string id, string stamp_uid)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUnlockStamp", game_object_name, callback_method_name, id, stamp_uid);
    }
    
    public static void NakamapAskUnlockStamp(string game_object_name, string callback_method_name, string id, string stamp_uid)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapAskUnlockStamp", game_object_name, callback_method_name, id, stamp_uid);
    }
    
    /// <summary>
    /// score is a C# long, so it reaches Java as a 64-bit long; save crosses as a Java boolean,
    /// unlike the observer flag further down, which is converted to an int.
    /// </summary>
    public static void NakamapSendRanking(string game_object_name, string callback_method_name, string id, string ranking_id, long score, bool save)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapSendRanking", game_object_name, callback_method_name, id, ranking_id, score, save);
    }

    public static void NakamapGetRanking(string game_object_name, string callback_method_name, string id, string ranking_id, RankingRange type, RankingCursorOrigin origin, int cursor, int limit)
    {
        // Enums cross as ints, e.g. RankingRange.Week with RankingCursorOrigin.Self sends 1 and 1;
        // cursor and limit pass unchanged, with no range check in C#.
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapGetRanking", game_object_name, callback_method_name, id, ranking_id, (int)type, (int)origin, cursor, limit);
    }

    public static void NakamapGetRankingList(string game_object_name, string callback_method_name, string id, RankingRange type)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapGetRankingList", game_object_name, callback_method_name, id, (int)type);
    }
    
    public static void NakamapGetUserRankingList(string game_object_name, string callback_method_name, string id, RankingRange type, string user_uid)
    {
        // user_uid follows the range int, matching the Java method's parameter order.
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapGetUserRankingList", game_object_name, callback_method_name, id, (int)type, user_uid);
    }
    
    public static void NakamapSendAppData(string game_object_name, string callback_method_name, string id, string data)
    {
        Debug.Log("Not supported yet");
    }

    public static void NakamapGetAppData(string game_object_name, string callback_method_name, string id, List<string> fields)
    {
        Debug.Log("Not supported yet");
    }
    
    public static void NakamapRemoveAppData(string game_object_name, string callback_method_name, string id, List<string> fields)
    {
        Debug.Log("Not supported yet");
    }
    
    /// <summary>
    /// The flag is sent as an int rather than a boolean: true becomes 1 and false becomes 0. Paired
    /// with the no-argument unregister call below.
    /// </summary>
    public static void NakamapRegisterUnreadObserver(string game_object_name, string callback_method_name, bool ignore_official_groups)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapRegisterUnreadObserver", game_object_name, callback_method_name, ignore_official_groups ? 1 : 0);
    }
    
    public static void NakamapUnregisterUnreadObserver()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUnregisterUnreadObserver");
    }
    
    /// <summary>
    /// Paired with the no-argument unregister call below; the target object and method are given
    /// only here.
    /// </summary>
    public static void NakamapRegisterChatViewCloseObserver(string game_object_name, string callback_method_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapRegisterChatViewCloseObserver", game_object_name, callback_method_name);
    }
    
    public static void NakamapUnregisterChatViewCloseObserver()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUnregisterChatViewCloseObserver");
    }
    
    /// <summary>
    /// Paired with the no-argument unregister call below.
    /// </summary>
    public static void NakamapRegisterJumpObserver(string game_object_name, string callback_method_name)
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapRegisterJumpObserver", game_object_name, callback_method_name);
    }
    
    public static void NakamapUnregisterJumpObserver()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapUnregisterJumpObserver");
    }

    /// <summary>
    /// Returns nothing to C#; the sample script calls it right after registering the jump observer.
    /// </summary>
    public static void NakamapGetJumpObserverMessage()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.kayac.nakamap.sdk.unity.NakamapBridge"))
            cls.CallStatic("NakamapGetJumpObserverMessage");
    }
}
