// Replacement for the Gamelogic library: the Transform setters this project calls.
using UnityEngine;

namespace Gamelogic {
	public static class TransformExtensions {
		public static void SetXYZ (this Transform transform, float x, float y, float z) {
			transform.position = new Vector3(x, y, z);
		}

		public static void SetLocalXYZ (this Transform transform, float x, float y, float z) {
			transform.localPosition = new Vector3(x, y, z);
		}
	}
}
