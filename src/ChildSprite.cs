using UnityEngine;

public class ChildSprite : MonoBehaviour {

	public Sprite[] child;
	private SpriteRenderer childsSprite;
	// Use this for initialization
	void Awake () {
		childsSprite=GetComponent<SpriteRenderer>();
		// babyNoSelected must be a valid index into child, or this throws.
		childsSprite.sprite=child[AppController.babyNoSelected];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
