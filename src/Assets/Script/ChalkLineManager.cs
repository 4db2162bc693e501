/*
 * Holds only the chalk gauge reference, which the scene sets after adding the component.
 */
using UnityEngine;

public class ChalkLineManager : MonoBehaviour {
	public LineGauge line_gauge; //チョークのゲージ
}
