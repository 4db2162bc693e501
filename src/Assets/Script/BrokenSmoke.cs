/*
 * Drives one particle system on this object: scales the object from two inputs, sets the particle
 * colour's alpha, and starts or stops emission.
 */
using UnityEngine;

public class BrokenSmoke : MonoBehaviour
{
	private ParticleSystem particle;

	void Start ()
	{
		particle = this.gameObject.GetComponent<ParticleSystem>();
	}

	void Update ()
	{

	}
	
	public void ParticleSize (float x, float y)
	{
		// Each axis maps linearly, so an input of 0.01 gives 0.01 × 300 − 2 = 1, and 0.02 gives 4.
		// The Y scale stays at 1.
		x = x * 100f * 3f - 2f;
		y = y * 100f * 3f - 2f;
		this.transform.localScale = new Vector3(x, 1f, y);
	}

	public void ParticleAlpha (float a)
	{
		// Values above 0.472 leave the colour unchanged. Below that, the alpha is lowered by 0.05,
		// so 0.3 becomes 0.25.
		if (a<= 0.472f) {
			particle.startColor = new Color(1f, 1f, 1f, a - 0.05f);
		}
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
