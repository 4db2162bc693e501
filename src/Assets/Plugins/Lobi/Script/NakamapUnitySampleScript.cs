/*
 * Demonstrates the bridge from a MonoBehaviour: Start sets the account name, logs readiness and
 * installation, and registers observers using this GameObject's name and callback method names.
 * OnGUI draws a column of buttons that trigger bridge calls, and the string-taking methods below
 * receive the replies. Callback names passed as strings must match these method names exactly.
 */
using UnityEngine;

public class NakamapUnitySampleScript : MonoBehaviour
{
    void Start () {
        NakamapUnity.NakamapSetClientId("YOUR_CLIENT_ID");
        NakamapUnity.NakamapSetAccountBaseName("game user name");
        // Each readiness check is a separate bridge call, so this log and the if below query Java
        // twice.
        Debug.Log("NakamapUnity.NakamapIsReady() : " + NakamapUnity.NakamapIsReady());
        Debug.Log("NakamapUnity.NakamapIsInstalled() : " + NakamapUnity.NakamapIsInstalled());
        // Only the unread observer depends on readiness; the chat-close and jump observers below
        // are registered either way.
        if (NakamapUnity.NakamapIsReady()) {
            // name is this GameObject's name, used as the callback target; false means official
            // groups are not ignored and is sent to Java as 0.
            NakamapUnity.NakamapRegisterUnreadObserver(name, "NakamapRegisterUnreadObserverCallback", false);
        }
        NakamapUnity.NakamapRegisterChatViewCloseObserver(name, "NakamapRegisterChatViewCloseObserverCallback");
        NakamapUnity.NakamapRegisterJumpObserver(name, "NakamapRegisterJumpObserverCallback");
        // Called after the jump observer is registered, so that observer's callback is already in
        // place.
        NakamapUnity.NakamapGetJumpObserverMessage();
    }
    
    void OnGUI(){
    
        // Buttons are 200 by 50 and stacked with y equal to 50 times their index, e.g. the ranking
        // button is the eighth, at y = 350. OnGUI may run several times per frame, and GUI.Button
        // returns true only on the pass that handles the click.
        if (GUI.Button(new Rect(0, 0, 200, 50), "Nakamap chat")) {
            NakamapUnity.NakamapChatView();
        }
        if (GUI.Button(new Rect(0, 50, 200, 50), "signup functions")) {
        }
        if (GUI.Button(new Rect(0, 100, 200, 50), "group functions")) {
        }
        if (GUI.Button(new Rect(0, 150, 200, 50), "friend functions")) {
        }
        if (GUI.Button(new Rect(0, 200, 200, 50), "stamp functions")) {
        }
        if (GUI.Button(new Rect(0, 250, 200, 50), "Nakamap invite")) {
        }
        if (GUI.Button(new Rect(0, 300, 200, 50), "user reset")) {
            NakamapUnity.NakamapUserReset();
        }
        if (GUI.Button(new Rect(0, 350, 200, 50), "ranking")) {
            // The callback name must match the ranking callback method defined further down
            // exactly.
            NakamapUnity.NakamapSendRanking(name, "NakamapSendRankingCallback", "id", "ranking_a", long.MaxValue, false);
        }
        if (GUI.Button(new Rect(0, 400, 200, 50), "update user icon")) {
        }
        if (GUI.Button(new Rect(0, 450, 200, 50), "update user name")) {
            NakamapUnity.NakamapUpdateUserName(name, "NakamapUpdateUserNameCallback", "id", "update_user_name");
        }
    }
    
    /// <summary>
    /// Each callback logs its own name and then the raw message string as received; no parsing or
    /// status check is done.
    /// </summary>
    void NakamapRegisterUnreadObserverCallback (string message)
    {
        Debug.Log("NakamapRegisterUnreadObserverCallback");
        Debug.Log(message);
    }
    
    void NakamapRegisterChatViewCloseObserverCallback (string message)
    {
        Debug.Log("NakamapRegisterChatViewCloseObserverCallback");
        Debug.Log(message);
    }

    void NakamapRegisterJumpObserverCallback (string message)
    {
        Debug.Log("NakamapRegisterJumpObserverCallback");
        Debug.Log(message);
    }
    
    /// <summary>
    /// These callbacks follow the same pattern; each is reached only when a bridge call names it as
    /// callback_method_name.
    /// </summary>
    void NakamapSignupWithBaseNameCallback (string message)
    {
        Debug.Log("NakamapSignupWithBaseNameCallback");
        Debug.Log(message);
    }

    void NakamapSignupWithEncryptedExternalIdCallback (string message)
    {
        Debug.Log("NakamapSignupWithEncryptedExternalIdCallback");
        Debug.Log(message);
    }
   
    void NakamapUpdateEncryptedExternalIdCallback (string message)
    {
        Debug.Log("NakamapUpdateEncryptedExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapUpdateGroupWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapUpdateGroupWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapDeleteGroupWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapDeleteGroupWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapMakeGroupWithNameCallback (string message)
    {
        Debug.Log("NakamapMakeGroupWithNameCallback");
        Debug.Log(message);
    }
    
    void NakamapJoinGroupWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapJoinGroupWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapPartGroupWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapPartGroupWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapAddGroupMembersWithExternalIdsCallback (string message)
    {
        Debug.Log("NakamapAddGroupMembersWithExternalIdsCallback");
        Debug.Log(message);
    }
    
    void NakamapKickUserWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapKickUserWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapChangeLeaderWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapChangeLeaderWithExternalIdCallback");
        Debug.Log(message);
    }
    
    void NakamapAddFriendsWithExternalIdsCallback (string message)
    {
        Debug.Log("NakamapAddFriendsWithExternalIdsCallback");
        Debug.Log(message);
    }
    
    void NakamapRemoveFriendWithExternalIdCallback (string message)
    {
        Debug.Log("NakamapRemoveFriendWithExternalIdCallback");
        Debug.Log(message);
    }

    void NakamapUnlockStampCallback (string message)
    {
        Debug.Log("NakamapUnlockStampCallback");
        Debug.Log(message);
    }
    
    void NakamapAskUnlockStampCallback (string message)
    {
        Debug.Log("NakamapAskUnlockStampCallback");
        Debug.Log(message);
    }

    void NakamapSendRankingCallback (string message)
    {
        Debug.Log("NakamapSendRankingCallback");
        Debug.Log(message);
    }
     

    void NakamapUpdateUserIconCallback (string message)
    {
        Debug.Log("NakamapUpdateUserIconCallback");
        Debug.Log(message);
    }
    
    void NakamapUpdateUserNameCallback (string message)
    {
        Debug.Log("NakamapUpdateUserNameCallback");
        Debug.Log(message);
    }
}
