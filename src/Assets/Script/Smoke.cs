/*
 * Starts or stops this object's particle system on request, calling Play or Stop only when the
 * system isn't already in that state.
 */
using UnityEngine;

public class Smoke : MonoBehaviour
{
	private ParticleSystem particle;

	void Start ()
	{
		particle = this.gameObject.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}


	public void StartParticle (bool flg) {
		if (flg) {
			if (!particle.isPlaying) {
				particle.Play();
			}
		} else {
			if (!particle.isStopped) {
				particle.Stop();
			}
		}
	}
}
