/*
 * Picks this tk2dSprite's frame once at start, by looking up one of two sprite names chosen by the
 * system language.
 */
using UnityEngine;

public class LanguageTex : MonoBehaviour
{
	private tk2dSprite sprite;

	public string Japanese = string.Empty;
	public string English = string.Empty;

	void Start ()
	{
		sprite = this.gameObject.GetComponent<tk2dSprite>();
		
		string language = Application.systemLanguage.ToString();
		
		// Japanese uses the Japanese name, and every other language uses the English name.
		if (language == "Japanese") {
			sprite.spriteId = sprite.GetSpriteIdByName(Japanese);
		} else {
			sprite.spriteId = sprite.GetSpriteIdByName(English);
		}
		
	}
}
