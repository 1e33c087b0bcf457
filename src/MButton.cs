/*
 * Forwards mouse press and click messages to optional callbacks, passing the button itself.
 */
using UnityEngine;

public class MButton : MonoBehaviour {
	public System.Action<MButton> onDown, onClick;

	void OnMouseDown () {
		if (onDown != null) onDown(this);
	}

	void OnMouseUpAsButton () {
		if (onClick != null) onClick(this);
	}
}
