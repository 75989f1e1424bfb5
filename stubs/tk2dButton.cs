// Stand-in for the sprite toolkit's tk2dButton, not the toolkit: when its object is pressed and released
// while the button is enabled, it sends messageName to targetObject.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName;
	bool down;

	void OnMouseDown () { down = enabled; }

	void OnMouseUp () {
		if (down && enabled) targetObject.SendMessage (messageName);
		down = false;
	}
}
