using UnityEngine;

public class PlayerTracking : MonoBehaviour {
	
	public StickPlayer player;
	
	// Update is called once per frame
	void Update () {
		// Follows the player's position every frame, so anything attached to this area moves with
		// the player.
		gameObject.transform.position = player.gameObject.transform.position;
	}
}
