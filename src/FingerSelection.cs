using UnityEngine;

public class FingerSelection : MonoBehaviour {

	public GameObject[] dirts;
	// Use this for initialization
	void Start () 
	{
		Debug.Log ("AppController.selectFingerNo :: " + AppController.selectFingerNo);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnEnable()
	{
		Debug.Log ("OnEnable :: " + AppController.selectFingerNo);
		// selectFingerNo must be valid for dirts and unchanged until OnDisable, or the wrong dirt
		// stays shown.
		dirts [AppController.selectFingerNo].SetActive (true);
		audio.Play ();
	}
	void OnDisable()
	{
		dirts [AppController.selectFingerNo].SetActive (false);
	}
}
