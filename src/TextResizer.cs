using UnityEngine;

public class TextResizer : MonoBehaviour {
	MLabel thisLabel;
	public SpriteRenderer spriteRnd;
	Sprite sprite;
	float width;
	float height;
	// Use this for initialization
	void Start ()
	{
		thisLabel = GetComponent<MLabel>();
		sprite = spriteRnd.sprite;
		width = sprite.bounds.size.x;
		height = sprite.bounds.size.y;
	}
	
	// Update is called once per frame
	void Update () {
		// The width is taken once in Start. The text shrinks by 0.002 each frame until the label
		// fits.
		if (thisLabel.width > width)
			{
				thisLabel.textSize -= 0.002f;
			}
	}
}
