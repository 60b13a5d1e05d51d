using UnityEngine;

public class Utility {

	/// <summary>
	/// True while a touch is down.
	/// </summary>
	public static bool isTouched ()
	{
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D (int index)
	{
		return Input.GetTouch (index).phase;
	}

	/// <summary>
	/// True when the first touch began this frame on the collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider)
	{
		if (isTouched () && getTouched_Phase2D (0) == TouchPhase.Began)
		{
			Vector3 touchPoint = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			return collider.OverlapPoint (touchPoint);
		}
		return false;
	}
}
