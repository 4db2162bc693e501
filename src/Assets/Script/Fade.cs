/*
 * Fades to a new scene: StartFade records the target, then each Update darkens the black cover by
 * deltaTime / fade_time and loads the scene once alpha reaches 1. With fade_time 0.5 and a 0.02
 * step, alpha grows by 0.04 a frame, so the load comes at about the 25th frame.
 */
using UnityEngine;

public class Fade : MonoBehaviour {
	public float fade_time = 0.5f; //フェードにかかる時間
	private string next_scene; //フェード後に読み込むシーン
	private float alpha;

	void Start () {
		renderer.material.color = new Color(0f, 0f, 0f, 0f);
	}

	void Update () {
		if(next_scene == null) return;
		//幕を下ろしてからシーン読み込み
		alpha += Time.deltaTime / fade_time;
		renderer.material.color = new Color(0f, 0f, 0f, alpha);
		if(alpha >= 1.0f) Application.LoadLevel(next_scene);
	}

	/// <summary>
	/// フェード開始(フェード中は受け付けない)
	/// </summary>
	public void StartFade (string scene_name) {
		if(next_scene == null) next_scene = scene_name;
	}
}
