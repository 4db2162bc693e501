// Stand-ins for what Unity shows and plays (no renderer or speaker here): TextMesh, Renderer,
// ParticleSystem and AudioSource keep their state for the host's screen, and sounds are printed.
using System;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		bool playing = true; // plays on awake
		public Color startColor = Color.white;
		public bool isPlaying { get { return playing; } }
		public bool isStopped { get { return !playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Console.WriteLine("[sound] play " + clip.name); }
		public void Stop() { isPlaying = false; Console.WriteLine("[sound] stop " + clip.name); }
		public void PlayOneShot(AudioClip c) { Console.WriteLine("[sound] " + c.name); }
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public int width { get; private set; }
		public int height { get; private set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Screen
	{
		public static int width { get { return 1136; } }
		public static int height { get { return 640; } }
	}
}
