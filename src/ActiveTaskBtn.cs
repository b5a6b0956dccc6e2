/*
 * Opens the active-task UI when clicked. Before opening it, stores the button's position in
 * GameConst.activeTaskBtnPoint, converted with Camera.main.ScreenToWorldPoint, and hides the light
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveTaskBtn : MonoBehaviour {
	public GameObject light;
	public Button btn;
	public Sprite bgSprite;
	private int _count;
	private int count;
	void Start () {
		btn.onClick.AddListener (clickFun);
	}

	private void clickFun(){
		GameConst.activeTaskBtnPoint=btn.gameObject.transform.position;
		GameConst.activeTaskBtnPoint=Camera.main.ScreenToWorldPoint(GameConst.activeTaskBtnPoint);
		UIManager.showUI ("ui/activeUI/activeUI");
		light.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

	}
}
