using UnityEngine;

public class GamePlaynextBtnActive2 : MonoBehaviour {
	
	public GameObject nextBtn;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the next button once frontHandNextBtn reaches 19. Nothing here hides it again.
		if (AppController.frontHandNextBtn >= 19) 
		{
			nextBtn.SetActive (true);
			this.gameObject.SetActive (true);
		}
	}
}
