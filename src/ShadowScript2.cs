/*
 * On start, applies the saved colors and sprites from MApplication.instance to three renderers. It
 * also labels four tab buttons with localized text and wires each one to show its own container
 * after hiding all four. The next button plays sounds, asks the TakeFoto component on this object
 * for a screenshot and moves the girl and the panel. Sounds are looked up by object name on every
 * play.
 */
using UnityEngine;
using Gamelogic;

public class ShadowScript2 : MonoBehaviour {
    private GameObject palette;
    private GameObject nextBtnObject;


    public MButton btn0;
    public MButton btn1;
    public MButton btn2;
	 public MButton btn3;
	 
    public GameObject container0;
    public GameObject container1;
    public GameObject container2;
	 public GameObject container3;
	 
    public SpriteRenderer body;
	 public SpriteRenderer sleeves;
	 public SpriteRenderer bottom;


	 public MButton nextBtn;
	 public GameObject pannel;
	 public GameObject girl;
	 
    /// <summary>
    /// Hides all four containers so a tab click can then show exactly one.
    /// </summary>
    void falseAll() {
        container0.SetActive(false);
        container1.SetActive(false);
        container2.SetActive(false);
        container3.SetActive(false);
    }
	 
	 // Use this for initialization
	 void Start () {
			
		 body.color = MApplication.instance.bodyColor;
		 sleeves.color = MApplication.instance.sleevesColor;
		 bottom.color = MApplication.instance.bottomColor;
		 
		 // The names are Resources paths that girlSaveScript stored with an "img/" prefix; a path
		 // with no matching sprite gives a null sprite.
		 body.sprite = Resources.Load<Sprite>(MApplication.instance.bodyName);
		 sleeves.sprite = Resources.Load<Sprite>(MApplication.instance.sleevesName);
		 bottom.sprite = Resources.Load<Sprite>(MApplication.instance.bottomName);
		 	

		 			

		 nextBtn.onDown = (MButton a) => { getSound("DownSnd").play(); };
		 nextBtn.onClick = delegate(MButton a) {
				
                getSound("UpSnd").play();
				// Needs a TakeFoto component on this same GameObject, or GetComponent returns null
				// and this call throws.
				GetComponent<TakeFoto>().takeShoot();
				
                girl.transform.SetLocalXYZ(-0.8f,0,0);
			 
				pannel.transform.SetXYZ(20,20,0);
				
		 };

		 btn0.gameObject.GetComponent<MLabel>().text = Localization.getText("hair");
	 	 btn1.gameObject.GetComponent<MLabel>().text = Localization.getText("bag");
	 	 btn2.gameObject.GetComponent<MLabel>().text = Localization.getText("jewels");
	 	 btn3.gameObject.GetComponent<MLabel>().text = Localization.getText("shoes");

        palette = GameObject.FindGameObjectWithTag("Palitra");
        nextBtnObject = GameObject.FindGameObjectWithTag("NextBtn");

		 btn0.onDown = (MButton a) => {
		 };
		 btn0.onClick = delegate(MButton a) {

                 getSound("btnSnd").play();
				 // Clicking the tab that is already open still plays the sound but leaves the
				 // containers as they are.
				 if (container0.activeSelf) return;
                 falseAll();
                 container0.SetActive(true);
		 };
		
		 btn1.onDown = (MButton a) => {
		 };
		 btn1.onClick = delegate(MButton a) {

                 getSound("btnSnd").play();
				 if (container1.activeSelf) return;

                    falseAll();
                    container1.SetActive(true);
		 };

		 btn2.onDown = (MButton a) => {
		 };
		 btn2.onClick = delegate(MButton a) {

                 getSound("btnSnd").play();
				 if (container2.activeSelf) return;
                    falseAll();
                    container2.SetActive(true);
		 };

		 btn3.onDown = (MButton a) => {
		 };
		 btn3.onClick = delegate(MButton a) {

                 getSound("btnSnd").play();
				 if (container3.activeSelf) return;
                falseAll();
                container3.SetActive(true);
		 };
	 }
	 
	 /// <summary>
	 /// GameObject.Find sees only active objects, so a missing or inactive sound object makes
	 /// GetComponent throw here.
	 /// </summary>
	 public MSound getSound(string name) {
		 return GameObject.Find(name).GetComponent<MSound>();
	 }
	 
	 // Update is called once per frame
	 void Update () {
	
	}
}
