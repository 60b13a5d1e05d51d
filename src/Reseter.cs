using UnityEngine;

public class Reseter : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Clears shared AppController state each time this scene starts.
		AppController.frontHandNextBtn=0;
		AppController.animationCheck=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
