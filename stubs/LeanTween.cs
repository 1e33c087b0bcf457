// Replacement for the LeanTween library: the alpha tween, a step each Engine.Frame.
using System;
using System.Collections;
using UnityEngine;

public class LTDescr {
	Action onComplete;

	public LTDescr setOnComplete (Action onComplete) {
		this.onComplete = onComplete;
		return this;
	}

	internal IEnumerator alpha (SpriteRenderer renderer, float to, float time) {
		Color color = renderer.color;
		float from = color.a;
		for (float t = Time.deltaTime; t < time; t += Time.deltaTime) {
			color.a = from + (to - from) * t / time;
			renderer.color = color;
			yield return null;
		}
		color.a = to;
		renderer.color = color;
		if (onComplete != null) onComplete();
	}
}

public static class LeanTween {
	public static LTDescr alpha (GameObject gameObject, float to, float time) {
		LTDescr tween = new LTDescr();
		// Unlike LeanTween's own updater, this tween advances only when Engine.Frame steps the
		// routines.
		Engine.routines.Add(tween.alpha(gameObject.GetComponent<SpriteRenderer>(), to, time));
		return tween;
	}
}
