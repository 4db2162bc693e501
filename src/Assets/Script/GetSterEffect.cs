/*
 * Parents this particle effect under the object named "EffectParent", lets it emit for 30 fixed
 * steps, stops emission, then destroys the object once the counter reaches 100.
 */
using UnityEngine;

public class GetSterEffect : MonoBehaviour {
	private const int STATE_START = 0;
	private const int STATE_STOP = 1;
	
	public ParticleSystem Effect;
	private int State;
	private int StateTime;
	public GameObject EffectParent;
	
	void Start () {
		Effect = this.gameObject.GetComponent<ParticleSystem>();
		EffectParent = GameObject.Find("EffectParent");
		this.gameObject.transform.parent = EffectParent.transform;
	}
	
	void FixedUpdate () {
		if (State == STATE_START) {
			if (StateTime < 30) {
				StateTime++;
			} else {
				Effect.Stop();
				State = STATE_STOP;
			}
		}
		
		// StateTime is not reset when the state changes, so the stop phase counts on from 30 up to
		// 100.
		if (State == STATE_STOP) {
			if (StateTime < 100) {
				StateTime++;
			} else {
				Destroy(this.gameObject);
			}
		}
	}
}
