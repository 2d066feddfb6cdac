/*
 * Grows the button's x and y scale by scaleOnTouchFactor when pressed and shrinks it back on
 * release. wasPressed makes a release undo only one earlier press, and a release without a press
 * does nothing.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class scriptButton : MonoBehaviour {
	public scriptButton() {
		scaleOnTouchFactor = 5;
	}
	public float scaleOnTouchFactor;
	private bool wasPressed;
	public virtual void ButtonPressed() {
		transform.localScale += new Vector3(scaleOnTouchFactor, scaleOnTouchFactor, 0);
		wasPressed = true;
	}
	public virtual void ButtonUnPressed() {
		if(wasPressed == true) {
			transform.localScale += new Vector3(-scaleOnTouchFactor, -scaleOnTouchFactor, 0);
			wasPressed = false;
		}
	}
	public virtual void Main() {
	}
}
