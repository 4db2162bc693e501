// Stand-in for 2D Toolkit's tk2dSpriteAnimator: Play keeps that clip playing, at ClipFps.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string playing;
	public float ClipFps;

	public void Play(string clip) { playing = clip; }
}
