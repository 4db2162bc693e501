// Stand-in for 2D Toolkit's tk2dSprite (no renderer here): the sprite's collection is the list
// of its sprite names, which the scene gives it; spriteId picks one.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string[] collection = new string[0];
	public int spriteId;

	public int GetSpriteIdByName(string name) { return Array.IndexOf(collection, name); }

	// The current sprite's name, for the host's screen.
	public string CurrentSpriteName { get { return spriteId >= 0 && spriteId < collection.Length ? collection[spriteId] : null; } }
}
