// Stand-in for 2D Toolkit's tk2dTextMesh: the text shows once committed.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
	public Color color;
	public string shown;

	public void Commit() { shown = text; }
}
