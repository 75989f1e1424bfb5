// Stand-in for the sprite toolkit's tk2dSprite, not the toolkit: a colour and a sorting order that the
// scripts set and read. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color (1f, 1f, 1f, 1f);
	public int SortingOrder;
}
