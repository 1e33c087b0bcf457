using UnityEngine;

// The player's choices, kept across scene loads.
public class MApplication {
	public static MApplication instance = new MApplication();

	public Color bodyColor, sleevesColor, bottomColor;
	public string bodyName, sleevesName, bottomName;
}
