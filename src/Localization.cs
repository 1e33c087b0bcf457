/*
 * Looks up display text for a category key; an unknown key comes back unchanged as its own text.
 */
using System.Collections.Generic;

public static class Localization {
	static Dictionary<string, string> texts = new Dictionary<string, string> {
		{ "hair", "Hair" }, { "bag", "Bag" }, { "jewels", "Jewels" }, { "shoes", "Shoes" }
	};

	public static string getText (string key) {
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
