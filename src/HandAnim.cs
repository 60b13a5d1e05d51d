/*
 * Each click of this button flips a hand between its front and back sides, playing sound 0 when
 * sound is on.
 */
using UnityEngine;

public class HandAnim : MonoBehaviour {

	public GameObject hand;

	private Animator handAnim;
	private Animator handBtnAnim;


	private bool front = true;

	// Use this for initialization
	void Awake () 
	{
		handAnim = hand.GetComponent<Animator> ();
		handBtnAnim = GetComponent<Animator> ();
	}

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D)) 
		{
			if(AppController.isSound)
			{
				SoundPoolInit.activity.Call<int>("playSound",0,false);
			}

			// The hand and the button always get opposite triggers, so the button shows the side
			// the hand is not on.
			if (front) 
			{
				front = false;
				handAnim.SetTrigger("Back");
				handBtnAnim.SetTrigger("Front");
			} 

			else if(!front)
			{
				front = true;
				handAnim.SetTrigger("Front");
				handBtnAnim.SetTrigger("Back");
			}
		}
	}
}
