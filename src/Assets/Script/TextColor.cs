using UnityEngine;

public class TextColor : MonoBehaviour {
	// ---------------------------- //
	// --------- 変数宣言 ---------- //
	// ---------------------------- //
	TextMesh text_mesh;
	public Color color;			//抽出対象の色


	// ---------------------------- //
	// --------- メソッド ---------- //
	// ---------------------------- //
	// Use this for initialization
	void Start () {
		// テキストメッシュ
		text_mesh = this.gameObject.GetComponent<TextMesh>();
		// The color is set once at start, so later changes to the field have no effect until Start
		// runs again.
		text_mesh.renderer.material.color = color;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
