/*
 * A cannon that can be used once: the first CheckUse starts a one-second countdown. The
 * FixedUpdate that ends the countdown turns on the player's gravity, adds shot_speed along the
 * cannon's right axis to its velocity, makes it invincible for two seconds, hides the cannon
 * notice and plays the shot sound.
 */
using UnityEngine;

public class Cannon : MonoBehaviour {
	public StickPlayer player;
	public float shot_speed = 50f; //発射速度
	private const float SHOT_WAIT = 1.0f; //発射までの時間
	private const float INVINCIBLE_TIME = 2.0f; //発射後の無敵時間
	private bool UseFlg; //使用済みならtrue
	private float ShotTime; //発射までの残り時間

	/// <summary>
	/// 使用チェック(一度だけ使える)
	/// </summary>
	public bool CheckUse () {
		if(UseFlg) return false;
		UseFlg = true;
		ShotTime = SHOT_WAIT;
		return true;
	}

	void FixedUpdate () {
		//プレイヤーを中心に寄せる間待ってから発射
		if(ShotTime <= 0) return;
		ShotTime -= Time.deltaTime;
		// Fires only on the step where the countdown crosses zero; after that ShotTime stays at or
		// below zero and every step returns early.
		if(ShotTime > 0) return;

		player.CannonFlg = false;
		player.MeshRender(true);
		player.GetComponent<Rigidbody>().useGravity = true;
		player.PlayerMove(transform.right * shot_speed, ForceMode.VelocityChange);
		player.Invincible(INVINCIBLE_TIME);
		player.cannon_info.Pop(false);
		player.sound_manager.PlayOneShot(SoundManager.SE_CANNON_SHOT);
	}
}
