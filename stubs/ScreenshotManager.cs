// Replacement for the ScreenshotManager plug-in: saves the screen into an album folder.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class ScreenshotManager {
	public static IEnumerator Save (string albumName, string fileName, bool callback) {
		yield return new WaitForEndOfFrame();
		string folder = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, albumName)).FullName;
		Application.CaptureScreenshot(Path.Combine(folder, fileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png"));
	}
}
