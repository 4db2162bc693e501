/*
 * Pulses the text's alpha, raising it by 0.08 per frame to at least 1, then lowering it to 0.3 or
 * less, and repeating; the colour is written to the material every frame.
 */
using UnityEngine;

public class NewText : MonoBehaviour 
{
 TextMesh text_mesh;
 public Color color;

 const int STATE_ALPHA_START = 0;
 const int STATE_ALPHA_END   = 1;
 private int State;

	void Start () 
 {
  text_mesh = this.gameObject.GetComponent<TextMesh>();
  text_mesh.renderer.material.color = color;

 }
	
	// Update is called once per frame
	void Update ()
  {
  switch (State)
  {
    case STATE_ALPHA_START:
      if (color.a < 1.0f)
      {
      color.a = color.a + 0.08f;
      }
      else
      {
      State = STATE_ALPHA_END;
      }
      break;
   case STATE_ALPHA_END:
     if (color.a > 0.3f)
     {
      color.a = color.a - 0.08f;
     }
     else
     {
      State = STATE_ALPHA_START;
     }
     break;
  }

  text_mesh.renderer.material.color = color;	
	}
}
