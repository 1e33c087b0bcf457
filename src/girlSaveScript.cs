/*
 * When this object is destroyed, copies the colors of the three renderers into
 * MApplication.instance, along with their sprite names prefixed with "img/". ShadowScript2 later
 * reads these values back on Start.
 */
using UnityEngine;

public class girlSaveScript : MonoBehaviour {
	public SpriteRenderer body;
	public SpriteRenderer sleeves;
	public SpriteRenderer bottom;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDestroy () {
        Debug.Log("try save");
		MApplication.instance.bodyColor = body.color;
		MApplication.instance.sleevesColor = sleeves.color;
		MApplication.instance.bottomColor = bottom.color;
		// The sprite's name must match its asset name under Resources/img, and a null sprite
		// throws here.
		MApplication.instance.bodyName = "img/" + body.sprite.name;
		MApplication.instance.sleevesName = "img/" + sleeves.sprite.name;
		MApplication.instance.bottomName = "img/" + bottom.sprite.name;
	}
}
