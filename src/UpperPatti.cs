/*
 * Clocks shows the clock, fires the clock's Time trigger and this object's Patti trigger, and sets
 * AppController.animationCheck. WoundDeactive hides the clock, the wound and this object, and
 * turns on patti's renderer.
 */
using UnityEngine;

public class UpperPatti : MonoBehaviour {

	public GameObject clock;
	private Animator clockAnim;
	private Animator patiAnim;
	public GameObject wound;
	public GameObject patti;

	private void Awake()
	{
		clockAnim = clock.GetComponent<Animator> ();
		patiAnim = GetComponent<Animator> ();
	}

	// Use this for initialization
	void Start () 
	{
	
	}

	
	// Update is called once per frame
	void Update () {
		
	}

	void Clocks()
	{
		clock.SetActive (true);
		clockAnim.SetTrigger ("Time");
		patiAnim.SetTrigger ("Patti");
		AppController.animationCheck = true;
	}
	void WoundDeactive()
	{
		clock.SetActive (false);
		wound.SetActive (false);
		patti.renderer.enabled = true;
		gameObject.SetActive (false);

	}
}
