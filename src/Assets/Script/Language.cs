/*
 * Sets this object's TextMesh text once at start, from the system language.
 */
using UnityEngine;

public class Language : MonoBehaviour
{
	private TextMesh text_mesh;

	public string Japanese = string.Empty;
	public string English = string.Empty;
	
	void Start ()
	{
		text_mesh = this.gameObject.GetComponent<TextMesh>();
		
		string language = Application.systemLanguage.ToString();
		
		// The check compares the enum's name, and any language other than Japanese falls back to
		// English.
		if (language == "Japanese") {
			text_mesh.text = Japanese;
		} else {
			text_mesh.text = English;
		}

	}
}
