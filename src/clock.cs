using UnityEngine;

public class clock : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hides the clock object and clears the shared AppController.animationCheck flag.
	/// </summary>
	public void Deactive(){
		gameObject.SetActive(false);
		AppController.animationCheck = false;
	}
}
