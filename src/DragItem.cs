using UnityEngine;

public class DragItem : MonoBehaviour {

	private bool isDragged = false;
	private Vector3 startPosition;

	// Update is called once per frame
	void Update () {

		// A touch that begins on the tool picks it up, unless the bandage animation holds the tools.
		if (!isDragged && !AppController.animationCheck && Utility.isClicked_2D (collider2D))
		{
			isDragged = true;
			startPosition = transform.position;
		}
		if (isDragged)
		{
			if (Utility.isTouched () && Utility.getTouched_Phase2D (0) != TouchPhase.Ended && Utility.getTouched_Phase2D (0) != TouchPhase.Canceled)
			{
				// The tool follows the touch, keeping its own z.
				Vector3 touchPoint = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				transform.position = new Vector3 (touchPoint.x, touchPoint.y, transform.position.z);
				SendMessage ("TouchUp");
			}
			else
			{
				// The release: the tool script acts where it was let go, then the tool goes back.
				SendMessage ("TouchDown");
				transform.position = startPosition;
				AppController.frontHandNextBtn++;
				isDragged = false;
			}
		}
	}
}
