/*
 * Drives the game through Program's builders and click, then checks the objects, the stored outfit
 * and the saved photo; every test but the first rebuilds through Program.start.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the scene is static, so the tests run one at a time.
public class GameTests {
	[Fact]
	public void outfitIsSavedOnClose () {
		girlSaveScript girl = Program.dressingScene();
		// LoadLevel sends OnDestroy to the dressing objects; the asserts expect the girl to have
		// stored its paths and colors then.
		Application.LoadLevel("Final");
		Assert.Equal("img/sleeves1", MApplication.instance.sleevesName);
		Assert.Equal(girl.bottom.color, MApplication.instance.bottomColor);
	}

	[Fact]
	public void finalSceneShowsOutfit () {
		ShadowScript2 s = Program.start();
		Assert.Equal("body1", s.body.sprite.name);
		Assert.Equal(MApplication.instance.bottomColor, s.bottom.color);
		MApplication.instance.sleevesName = "img/none";
		// Engine.Frame sends Start once per object, so it is resent by hand; the missing resource
		// makes Resources.Load give null.
		s.gameObject.SendMessage("Start");
		Assert.Null(s.sleeves.sprite);
	}

	[Fact]
	public void categoryShowsOnlyItsContainer () {
		ShadowScript2 s = Program.start();
		Assert.Equal("Jewels", s.btn2.GetComponent<MLabel>().text);
		Program.click("btn2");
		Program.click("btn2");
		Assert.True(s.container2.activeSelf);
		Assert.False(s.container0.activeSelf);
		Assert.Equal("nope", Localization.getText("nope"));
	}

	[Fact]
	public void photoIsSaved () {
		// A fresh folder keeps the one-PNG count to this test's screenshot; subfolders are
		// searched because ScreenshotManager saves into an album folder.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		TakeFoto foto = Program.start().GetComponent<TakeFoto>();
		Program.click("nextBtn");
		Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png", SearchOption.AllDirectories));
		Assert.All(foto.off.Append(foto.photoBtn.gameObject), o => Assert.False(o.activeSelf));
		Assert.Equal(0, foto.flashlight.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal("back", foto.pauseBtn.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void pauseGoesBackToMenu () {
		Program.start();
		Program.click("nextBtn");
		Program.click("pauseBtn");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void labelShrinksUntilItFits () {
		ShadowScript2 s = Program.start();
		// Stub width is letters times size: "Jewels" at the starting 0.25 is 1.5, so the range
		// expects about 0.2 (6 × 0.2 = 1.2).
		Assert.InRange(s.btn2.GetComponent<MLabel>().width, 1.19f, 1.2f);
		Assert.Equal(0.25f, s.btn0.GetComponent<MLabel>().textSize);
	}
}
