/*
 * Wraps the text and character size of the sibling TextMesh. Width is read from the sibling
 * MeshRenderer's bounds, so both components must exist.
 */
using UnityEngine;

public class MLabel : MonoBehaviour {
	public string text {
		get { return GetComponent<TextMesh>().text; }
		set { GetComponent<TextMesh>().text = value; }
	}

	public float textSize {
		get { return GetComponent<TextMesh>().characterSize; }
		set { GetComponent<TextMesh>().characterSize = value; }
	}

	public float width { get { return GetComponent<MeshRenderer>().bounds.size.x; } }
}
