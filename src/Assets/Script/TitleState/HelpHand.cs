using UnityEngine;

public class HelpHand : MonoBehaviour {

  private tk2dSprite sprite;
  private Vector3 position;

	// Use this for initialization
	void Start () {
    sprite = this.gameObject.GetComponent<tk2dSprite>();
    // The starting position is captured once and reapplied every frame, pinning the object in
    // place.
    position = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
    this.gameObject.transform.position = position;	
	}
}
