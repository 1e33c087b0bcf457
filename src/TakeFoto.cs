/*
 * Takes a screenshot after hiding the UI, then plays a flash and turns the pause button into a way
 * back to the menu. takeShoot hides the pause button, every object in off and the photo button,
 * and starts the save coroutine. restore runs 0.2 s later, fades the flashlight in over 0.1 s and
 * then calls restoreNext. restoreNext shows the pause button again and fades the flashlight out
 * over 0.3 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class TakeFoto : MonoBehaviour {
	public MButton pauseBtn;
    public MButton photoBtn;
    public GameObject[] off;
    public GameObject flashlight;
    public Sprite backButtonImg;
    public Sprite acceptImage;
	// Use this for initialization
	void Start ()
    {
    }

    public void takeShoot()
    {
        getSound("cameraSnd").play();
        pauseBtn.gameObject.SetActive(false);

        
        // Disable the buttons so they don't appear in the screenshot.
        foreach (GameObject obj in off)
        {
            obj.SetActive(false);
        }

        // Take the screenshot and save it.
        StartCoroutine(ScreenshotManager.Save("OfficeTailorBoutique", "GameScreenshot", false));

        // Invoke finds restore by its string name, so renaming the method stops this call without
        // a compile error.
        Invoke("restore", 0.2f);
        
        photoBtn.gameObject.SetActive(false);
    }

    void restore()
    {
        LeanTween.alpha(flashlight, 1, 0.1f).setOnComplete(restoreNext);
    }

    private void restoreNext()
    {
        getSound("win").play();
        pauseBtn.gameObject.SetActive(true);
        pauseBtn.gameObject.GetComponent<SpriteRenderer>().sprite = backButtonImg;
        
        pauseBtn.onDown = (MButton a) => { getSound("DownSnd").play(); };
        // Assigning replaces the earlier handlers, so after a photo the pause button only loads
        // the Menu scene.
        pauseBtn.onClick = delegate(MButton a){
            getSound("UpSnd").play();
                Application.LoadLevel("Menu");
		 };
        LeanTween.alpha(flashlight, 0, 0.3f);
    }
    public MSound getSound(string name)
    {
        return GameObject.Find(name).GetComponent<MSound>();
    }
}
