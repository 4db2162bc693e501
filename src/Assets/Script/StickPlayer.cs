/*
 * Drives the player cart, a Rigidbody launched by PlayerStart and pushed by Acceleration. Each
 * physics step, FixedUpdate works out distance and speed from position, updates the HUD texts,
 * smoke and animation rate, sets drag and tilt, and kills the player below y -10. Trigger contacts
 * apply pickups: stars add score, chalk refills the chalk gauge, magnets enable the magnet area
 * for a while and speed pads boost and grant invincibility. A usable cannon captures the player,
 * and FixedUpdate then pulls the player toward it while CannonFlg stays set. Dead runs once and
 * switches to STATE_RESULT.
 */
using UnityEngine;

public class StickPlayer : MonoBehaviour {
	
	//プレイヤーの状態
	public const int STATE_START = 0;
	public const int STATE_NORMAL = 1;
	public const int STATE_RESULT = 2;
	public int PlayerState = STATE_NORMAL;

	/// <summary>
	/// Seconds the magnet lasts. It is also used as the score for a normal star.
	/// </summary>
	private const int MAGNET_TIME = 10;
	
	//速度表示テキスト
	public TextMesh speed_display;
	
	//スプライト切り替え用変数
	private tk2dSpriteAnimator image_animator;
	private tk2dSprite image_sprite;
	
	private float Speed;
	public GameOverMessage gameover_message;
	
	private Rigidbody rigidbody;
	private MeshRenderer mesh;
	private SphereCollider sphere_collider;
	
	private Vector3 OldPosition = Vector3.zero;
	private bool ForwardFlg = true;
	
	public Score score;
	public Result result;
	public Smoke smoke;
	public ChalkLineManager chalk_line_manager;
	
	public TextMesh distance_text; //距離表示テキスト
	private float distance; //飛んだ距離
	public float distance_max; //最大飛距離
	public GameObject PlayerObject; //プレイヤー
	public DeadAnime dead_anime; //プレイヤー死亡時の演出
	
	public float Distance; //プレイヤーの飛距離保存用
	public PlayerTracking player_magnet_area; //アイテム磁石用のエリア
	
	private float MagnetTime = 0; //磁石の時間
	private bool MagnetFlg = false; //磁石中はtrue
	
	private float InvincibleTime = 0; //無敵の時間
	private bool InvincibleFlg = false; //無敵中はtrue
	public ParticleSystem InvincibleEffect;//無敵時のエフェクト
	
	public int max_speed; //プレイヤーのMaxtスピード
	
	public SoundManager sound_manager;
	
	public CannonInfo cannon_info; //大砲の情報を出す対象
	
	public Cannon UseCannon = null; //使用した大砲
	public bool CannonFlg; //大砲を使用した時はtrue
	
	public bool DancingFlg; //特定ステージでダンスするフラグ
	private float old_angle; //前のプレイヤー回転量を入れる
	
	private string AnimeString = null;

	// Use this for initialization
	void Start () {
		//プレイヤー取得
		rigidbody = this.gameObject.GetComponent<Rigidbody>();
		mesh = this.gameObject.GetComponent<MeshRenderer>();
		sphere_collider = this.gameObject.GetComponent<SphereCollider>();
		image_animator = this.gameObject.GetComponent<tk2dSpriteAnimator>();
		image_sprite = this.gameObject.GetComponent<tk2dSprite>();
	
		rigidbody.drag = 0.2f;
		
		// Picks the animation clip from the white and droid flags. The droid variants also get a
		// larger, recentred collider and a heavier body.
		if(!Define.DEFINE_WHITE_MODE_FLG) {
			if(!Define.DEFINE_DROID_MODE_FLG) {
				AnimeString = "CartAnime";
			}else {
				AnimeString = "BuggyAnime";
				sphere_collider.radius = 5.4f;
				rigidbody.mass = 1.3f;
				sphere_collider.center = new Vector3(sphere_collider.center.x,0,sphere_collider.center.z);
			}
		}else {
			if(!Define.DEFINE_DROID_MODE_FLG) {
				AnimeString = "CartAnime_White";
			}else {
				AnimeString = "BuggyAnime_White";
				rigidbody.mass = 1.3f;
				sphere_collider.radius = 5.4f;
				sphere_collider.center = new Vector3(sphere_collider.center.x,0,sphere_collider.center.z);
			}
		}
		
		image_animator.Play(AnimeString);
	
		player_magnet_area.gameObject.SetActive(false);
		
		InitInvincible();
		
		OldPosition = this.gameObject.transform.position;
	
		// Starts non-null, which OnTriggerStay requires before it looks up a cannon.
		UseCannon = new Cannon();
		
	}
	
	void FixedUpdate () {
		
		if(PlayerState != STATE_RESULT) { //リザルト画面ではなければ
			//プレイヤーの飛距離
			distance = this.gameObject.transform.position.x - PlayerObject.transform.position.x;
			//最大飛距離を計算
			if(distance_max <= distance) {
				distance_max = distance;
			}
			// Only the furthest x offset from PlayerObject is kept, and the shown value is a tenth
			// of it, so 253 units shows as 25m.
			Distance = distance_max/10;
			
			//飛距離表示
			distance_text.text = (int)Distance + "m";
		}
		//前フレームとの距離で移動量を計算
		Speed = ((this.gameObject.transform.position.x - OldPosition.x) * 120);
		// Speed is the x travel since the last step times 120, so 0.5 units per step reads as 60.
		// A negative value clears ForwardFlg.
		if(Speed >= 0) {
			ForwardFlg = true;
		} else {
			ForwardFlg = false;
		}
		// The display uses the magnitude, so backward motion also shows a positive speed and
		// drives the animation.
		int display_speed = (int)Mathf.Abs(Speed);
		
		// Smoke plays only above speed 30.
		if(Speed > 30) {
			smoke.StartParticle(true);
		}else {
			smoke.StartParticle(false);
		}
		
		// Keeps the highest forward speed, truncated to int.
		if(max_speed < Speed) {
			max_speed = (int)Speed;
		}
		
		// Animation fps follows the shown speed, so 60 km/h plays at 6 fps.
		image_animator.ClipFps = display_speed/10f;
		
		//プレイヤーの位置による空気抵抗の変更
		if(this.gameObject.transform.position.y < OldPosition.y - 1) {
			//プレイヤーの位置によって空気抵抗を決定
			rigidbody.drag = ((OldPosition.y - 1 - this.gameObject.transform.position.y) * 0.5f);
		}else {
			// When the cart fell more than 1 unit since the last step, drag is (drop - 1) * 0.5,
			// so a 3-unit drop gives 1. Any smaller drop or a rise sets drag to zero.
			rigidbody.drag = 0;
		}
		
		speed_display.text = display_speed + "km/h";
		
		// This must come after the speed and drag checks, which compare against the previous
		// step's position.
		OldPosition = this.gameObject.transform.position;
		
		//プレイヤーの角度調整
		//角度用
		float new_angle = 0;
		// Tilt is computed only while moving right faster than 0.1. The ratio vy / (vx + |vy|) is
		// scaled by 75 when rising and 55 when falling, so vx 10 and vy 10 give 37.5 degrees.
		if(rigidbody.velocity.x > 0.1f && rigidbody.velocity.y != 0f) {
			float temp = rigidbody.velocity.y;
			float temp2;
			if(temp > 0) {
				temp = rigidbody.velocity.x + temp;
				temp2 = rigidbody.velocity.y / temp;
				new_angle = 75 * temp2;
			}else {
				temp = rigidbody.velocity.x + (temp * -1);
				temp2 = rigidbody.velocity.y / temp;
				new_angle = 55 * temp2;
			}
			
			//前回と今回の角度から角度を決める。
			float tempAngle = (new_angle + old_angle) / 2;
			// Averaging with the last step's angle smooths the tilt. old_angle becomes 0 in any
			// step where no angle was computed.
			transform.rotation = Quaternion.Euler( 0,0,tempAngle);
		} else if(rigidbody.velocity.x > 0.1f) {
			transform.localRotation = Quaternion.Euler( 0,0,0);
		}
		
		old_angle = new_angle;
		
		//死亡チェック
		if(this.gameObject.transform.position.y < -10) {
			Dead();
		}
		
		//アイテム磁石時間
		if(MagnetFlg) {
			MagnetTime += Time.deltaTime;
			// MagnetTime counts up in seconds. Once it passes MAGNET_TIME, the magnet area is
			// switched off and the timer is reset.
			if(MagnetTime > MAGNET_TIME) {
				MagnetFlg = false;
				MagnetTime = 0f;
				player_magnet_area.gameObject.SetActive (false);
			}
		}
		
		//無敵時間
		if(InvincibleFlg) {
			// Invincibility counts down, and InitInvincible clears it once the time reaches zero.
			InvincibleTime -= Time.deltaTime;
			if(InvincibleTime <= 0) {
				InitInvincible();
			}
		}
		
		//無敵効果が切れそうになったら消す
		if(InvincibleTime <= 1) {
			// Stops the effect in the last second of invincibility, and also whenever the time is
			// already zero or less.
			InvincibleEffect.Stop();		
		}
		
		// While riding a cannon, the position moves 0.5 per step on each axis toward the cannon
		// until it is within 0.3 of it.
		if(CannonFlg) {
			if(UseCannon != null) {
				Vector3 pos = this.gameObject.transform.position;
				if(pos.x < UseCannon.transform.position.x - 0.3f) {
					pos.x += 0.5f;
				}
				if(pos.x > UseCannon.transform.position.x + 0.3f) {
					pos.x -= 0.5f;
				}
				if(pos.y < UseCannon.transform.position.y - 0.3f) {
					pos.y += 0.5f;
				}
				if(pos.y > UseCannon.transform.position.y + 0.3f) {
					pos.y -= 0.5f;
				}
				this.gameObject.transform.position = pos;
			}
		}
	}
	
	/// <summary>
	/// 手押し車スタート
	/// </summary>
	public void PlayerStart () {
		PlayerState = STATE_NORMAL;
		// The launch force is applied as acceleration, so it does not depend on the body's mass.
		PlayerMove(new Vector3(30,60,0),ForceMode.Acceleration);
	}
	
	/// <summary>
	/// プレイヤーの移動
	/// </summary>
	/// <param name="speed">移動値</param>
	/// <param name="force_mode">移動値に対してどのような処理をするか</param>
	public void PlayerMove (Vector3 speed,ForceMode force_mode) {
		rigidbody.AddForce(speed, force_mode);
	}
	
	/// <summary>
	/// プレイヤーを止める
	/// </summary>
	public void PlayerStop (Vector3 speed) {
		// The same vector sets both linear and angular velocity, so Vector3.zero halts movement
		// and spin together.
		rigidbody.velocity = speed;
		rigidbody.angularVelocity = speed;
	}
	
	/// <summary>
	/// 手押し車の現在の速度
	/// </summary>
	public Vector3 GetPlayerVelocity () {
        return rigidbody.velocity;
    }
	
	/// <summary>
	/// Forwardフラグを取得
	/// </summary>
	public bool GetForwardFlg () {
        return ForwardFlg;
    }
	
	/// <summary>
	/// スピードを取得
	/// </summary>
	public float GetSpeed () {
        return Speed;
    }
	
	/// <summary>
	/// プレイヤーを移動させる
	/// </summary>
	public void Acceleration () {
		// Pushes along the cart's own up and right axes, so the boost follows its current tilt.
		PlayerMove(transform.up * 20, ForceMode.Acceleration);
        PlayerMove(transform.right * 70, ForceMode.Acceleration);
	}
	
	/// <summary>
	/// MeshRenderの表示、非表示(表示はしない位置に移動だったら当たり判定を消す)
	/// </summary>
	public void MeshRender(bool flg) {
		mesh.enabled = flg;
		if(flg) {
			// The player is on the NoHit layer while hidden and back on Default when shown.
			this.gameObject.layer = LayerMask.NameToLayer("Default");
		} else {
			this.gameObject.layer = LayerMask.NameToLayer("NoHit");
		}
	}
	
	/// <summary>
	/// プレイヤーの死亡処理
	/// </summary>
	public void Dead() {
		// This guard makes repeat calls do nothing, such as the same needle hit reported by both
		// collision callbacks.
		if(PlayerState == STATE_RESULT)
		{
			return;
		}
		
		
		// Spawns the death effect at the current position before the player object is deactivated.
		Instantiate(dead_anime,this.gameObject.transform.position,new Quaternion());
		PlayerState = STATE_RESULT;
		gameover_message.StartMessage();
		
		rigidbody.velocity = new Vector3(0, 0, 0);
		this.gameObject.SetActive(false);
		
		player_magnet_area.gameObject.SetActive(false); //アイテム磁石用のエリア
	}
	
	public void InitInvincible () {
		InvincibleFlg = false;
		InvincibleTime = 0;
		InvincibleEffect.Stop();		
	}
	
	public void Invincible (float time) {
		InvincibleFlg = true;
		InvincibleTime = time;
		// The effect plays only outside white mode, but invincibility applies in both modes.
		if(!Define.DEFINE_WHITE_MODE_FLG) {
			InvincibleEffect.Play();
		}
	}
	
	//針に当たったらアウト
	void OnCollisionEnter(Collision collision) {
        if(collision.gameObject.tag == "Needle" && !InvincibleFlg) {
            Dead();
        }
    }
	
	void OnCollisionStay(Collision collision) {
        // Staying in contact also kills, so a needle still touched when invincibility ends kills
        // the player.
        if(collision.gameObject.tag == "Needle" && !InvincibleFlg) {
            Dead();
        }
    }
	
	//大砲に当たっていたらプレイヤーを強制演出
	void OnTriggerStay(Collider collider) {
        // Unlike OnTriggerEnter, this path needs a non-null UseCannon and no ride in progress, and
        // it leaves gravity on.
        if(collider.gameObject.tag == "Cannon"&& !CannonFlg && UseCannon != null) {
			UseCannon = collider.gameObject.GetComponent<Cannon>();
			if(UseCannon.CheckUse()) {
				InvincibleTime = 0;
				CannonFlg = true;
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
				MeshRender(false);
				cannon_info.Pop(true);
				sound_manager.PlayOneShot(SoundManager.SE_CANNON_RIDE);
			}
        }
    }
	
	//色々当たり判定
	void OnTriggerEnter(Collider collider) {
        // Entering a cannon that passes CheckUse zeroes the invincibility time, stops the body,
        // turns off gravity, hides the player and shows the cannon info.
        if(collider.gameObject.tag == "Cannon"){
			UseCannon = collider.gameObject.GetComponent<Cannon>();
			if(UseCannon.CheckUse()) {
				InvincibleTime = 0;
				CannonFlg = true;
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
				rigidbody.useGravity = false;
				MeshRender(false);
				cannon_info.Pop(true);
				sound_manager.PlayOneShot(SoundManager.SE_CANNON_RIDE);
			}
        }
		if(collider.gameObject.tag == "SpeedUp"){
			Acceleration ();
			Invincible(2); //二秒間の無敵
			sound_manager.PlayOneShot(SoundManager.SE_SPEEDUP);
		}
		if(collider.gameObject.tag == "Star"){
			// A star scores MAGNET_TIME, which is 10 points.
			score.AddScore(MAGNET_TIME);
			sound_manager.PlayOneShot(SoundManager.SE_STAR);
		}
		if(collider.gameObject.tag == "BigStar"){
			score.AddScore(100);
			sound_manager.PlayOneShot(SoundManager.SE_STAR_BIG);
		}
		if(collider.gameObject.tag == "Chalk"){
			// Chalk adds 0.3 to the chalk gauge, and PlusPoint caps it at the gauge maximum.
			chalk_line_manager.line_gauge.PlusPoint(0.3f);
			sound_manager.PlayOneShot(SoundManager.SE_CHALK);
		}
		if(collider.gameObject.tag == "Magnet"){
			MagnetFlg = true;
			player_magnet_area.gameObject.SetActive (true);
			// Picking up another magnet restarts the timer.
			MagnetTime = 0;
			sound_manager.PlayOneShot(SoundManager.SE_MAGNET);
		}
    }
}
