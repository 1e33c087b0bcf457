// Unity's part: builds the scenes, plays frames, clicks.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		start();
		// Each input line names an object to click; the loop ends when standard input closes.
		string name;
		while ((name = Console.ReadLine()) != null) click(name);
	}

	/// <summary>
	/// LoadLevel sends OnDestroy to the dressing objects and empties the scene, so the final scene
	/// is built fresh; the 60 frames then send Start to each active object and advance coroutines
	/// by one second of game time.
	/// </summary>
	public static ShadowScript2 start () {
		dressingScene();
		Application.LoadLevel("Final");
		ShadowScript2 shadow = finalScene();
		frames(60);
		return shadow;
	}

	/// <summary>
	/// Each call makes a new scene object called name, holding a Transform and one T.
	/// </summary>
	static T add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	public static girlSaveScript dressingScene () {
		girlSaveScript girl = add<girlSaveScript>("girl");
		foreach (string part in new[] { "body", "sleeves", "bottom" }) {
			SpriteRenderer renderer = add<SpriteRenderer>(part);
			renderer.sprite = Resources.Load<Sprite>("img/" + part + "1");
			renderer.color = new Color(0.9f, 0.3f, 0.5f, 1);
			// The renderer is stored in the public field of girlSaveScript named after the part; a
			// missing field makes GetField give null and SetValue throw.
			typeof(girlSaveScript).GetField(part).SetValue(girl, renderer);
		}
		return girl;
	}

	public static ShadowScript2 finalScene () {
		foreach (string sound in new[] { "DownSnd", "UpSnd", "btnSnd", "cameraSnd", "win" })
			add<AudioSource>(sound).gameObject.AddComponent<MSound>();
		ShadowScript2 shadow = add<ShadowScript2>("game");
		TakeFoto foto = shadow.gameObject.AddComponent<TakeFoto>();
		foto.off = new GameObject[4];
		Sprite label = Resources.Load<Sprite>("img/label");
		for (int i = 0; i < 4; i++) {
			GameObject btn = foto.off[i] = new GameObject("btn" + i);
			// MLabel reads this TextMesh and measures width through the MeshRenderer, so both are
			// added before it.
			btn.AddComponent<TextMesh>().characterSize = 0.25f;
			btn.AddComponent<MeshRenderer>();
			btn.AddComponent<MLabel>();
			(btn.AddComponent<TextResizer>().spriteRnd = btn.AddComponent<SpriteRenderer>()).sprite = label;
			typeof(ShadowScript2).GetField("btn" + i).SetValue(shadow, btn.AddComponent<MButton>());
			GameObject container = new GameObject("container" + i);
			// Only container0 starts shown; GameObject.Find skips hidden objects.
			container.SetActive(i == 0);
			typeof(ShadowScript2).GetField("container" + i).SetValue(shadow, container);
		}
		foreach (string part in new[] { "body", "sleeves", "bottom" })
			typeof(ShadowScript2).GetField(part).SetValue(shadow, add<SpriteRenderer>(part));
		shadow.girl = new GameObject("girl");
		shadow.pannel = new GameObject("pannel");
		// One MButton serves as both ShadowScript2.nextBtn and TakeFoto.photoBtn.
		shadow.nextBtn = foto.photoBtn = add<MButton>("nextBtn");
		foto.pauseBtn = add<SpriteRenderer>("pauseBtn").gameObject.AddComponent<MButton>();
		foto.flashlight = new GameObject("flashlight");
		foto.flashlight.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		foto.backButtonImg = Resources.Load<Sprite>("img/back");
		return shadow;
	}

	public static void click (string name) {
		GameObject o = GameObject.Find(name);
		if (o == null) Console.WriteLine("no " + name);
		else {
			// Press then release, the order Unity sends them in, so MButton's onDown runs before
			// onClick.
			o.SendMessage("OnMouseDown");
			o.SendMessage("OnMouseUpAsButton");
			frames(60);
		}
	}

	// Plays frames, then prints the scene.
	public static void frames (int count) {
		for (int i = 0; i < count; i++) Engine.Frame();
		// Hidden objects are listed too.
		foreach (GameObject o in GameObject.scene) {
			string line = o.name + (o.activeSelf ? " shown " : " hidden ") + o.transform.position;
			SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
			if (renderer != null) line += " " + (renderer.sprite == null ? "no sprite" : renderer.sprite.name) + " " + renderer.color;
			MLabel label = o.GetComponent<MLabel>();
			if (label != null) line += " " + label.text + " size " + label.textSize.ToString("0.###");
			Console.WriteLine(line);
		}
		Console.WriteLine("level " + Application.loadedLevelName);
	}
}
