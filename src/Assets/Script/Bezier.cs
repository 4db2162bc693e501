/*
 * Evaluates a cubic Bezier curve from p0 to p3 whose inner control points are the sums p0 + p1 and
 * p3 + p2.
 */
using UnityEngine;

//3次ベジェ曲線(p1, p2はp0, p3からのハンドル)
public class Bezier {
	public Vector3 p0;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 p3;

	public Bezier (Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3) {
		p0 = v0;
		p1 = v1;
		p2 = v2;
		p3 = v3;
	}

	/// <summary>
	/// 曲線上の点(t = 0でp0, t = 1でp3)
	/// </summary>
	public Vector3 GetPointAtTime (float t) {
		float u = 1 - t;
		// These are the Bernstein weights; at t = 0.5 they are 1/8, 3/8, 3/8 and 1/8.
		return p0 * (u * u * u) + (p0 + p1) * (3 * u * u * t) + (p3 + p2) * (3 * u * t * t) + p3 * (t * t * t);
	}
}
