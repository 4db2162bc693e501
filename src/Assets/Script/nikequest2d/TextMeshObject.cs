/*
 * Wraps a tk2dTextMesh that is fetched lazily from the same object and exposes its text and color.
 * Setting text commits the mesh so the change is shown.
 */
using UnityEngine;

public class TextMeshObject : MonoBehaviour
{
	protected tk2dTextMesh baseObject;
	
	//****************
	//* プロパティ
	
	public tk2dTextMesh textMesh {
		get {
			if (null == baseObject) baseObject = GetComponent<tk2dTextMesh>();
			return baseObject;
		}
	}
	
	public string text {

		get {
			return textMesh.text;
		}

		set {
			textMesh.text = value + string.Empty;
			textMesh.Commit();
		}
	}

	//色
	public Color Color {
		
		get {
			return textMesh.color;
		
		}
		
		set {
			
			textMesh.color = value;
		
		}
	
	}
}
