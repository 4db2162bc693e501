/*
 * Colours this TextMesh's material once at start: normal_color normally, and white_color when
 * Define's white-mode flag is set.
 */
using UnityEngine;

public class WhiteModeTextColor : MonoBehaviour
{
	private TextMesh text_mesh;

	public Color normal_color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	/// <summary>
	/// Defaults give white text normally and black text in white mode. Both can be overridden in
	/// the inspector.
	/// </summary>
	public Color white_color = new Color(0.0f, 0.0f, 0.0f, 1.0f);

	// Use this for initialization
	void Start ()
	{
		text_mesh = this.gameObject.GetComponent<TextMesh>();

		if (!Define.DEFINE_WHITE_MODE_FLG) {
			text_mesh.renderer.material.color = normal_color;
		} else {
			text_mesh.renderer.material.color = white_color;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
