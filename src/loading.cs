/*
 * Waits five seconds after the scene starts, then loads scene btn.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {

	public int btn;
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(5f);
		Application.LoadLevel (btn);
	}

}
