using UnityEngine;

public class MoveStarParticle : MonoBehaviour
{
	// Bezier curve travel time
	private Bezier myBezier; // object for composing Bezier curves
	private float life_time = 1.5f;
	private float t;

	private GameObject StarPosition;

	public ParticleSystem particle;

	// Use this for initialization
	void Start ()
	{
		// Initialize Bezier curves
		// The curve runs from this object's position to the star position.
		
		StarPosition = GameObject.Find("StarPosition");
		this.gameObject.transform.parent = StarPosition.transform;
		// Middle points are random unit-circle points scaled by 10 and 30 with z of 0, so each
		// path differs.
		myBezier = new Bezier(this.gameObject.transform.position,
													Random.insideUnitCircle * 10,
													Random.insideUnitCircle * 30,
													StarPosition.transform.position);
	}

	void FixedUpdate ()
	{
		// Refreshed each step so the curve still ends on the star if it moves.
		myBezier.p3 = StarPosition.transform.position;

		// Compute a point on the curve that's a certain % along that curve (t always goes between 0 and 1 -- the % of the Bezier Travel Time)
		Vector3 myPosition = myBezier.GetPointAtTime (t);

		// Set the transfrom to our computed position on the curve 
		transform.position = myPosition;
	
		// Increment our t step 
		t += 0.02f;

		// If t is equal or greater than 1, the curve has finished (100% of the allocated path time has elapsed)
		if (t >= 1.0f) {
			// At 0.02 per step the path takes 50 steps; clamping keeps the particle on the end
			// point.
			t = 1.0f;
			if (life_time > 0) {
				if(!particle.isStopped)
					particle.Stop();

				// Time.deltaTime inside FixedUpdate is the fixed step.
				life_time -= Time.deltaTime;
			} else {
				Destroy(this.gameObject);
			}
		}
	}
}
