/*
 * Dialog for buying protection time. It attaches itself under the main UI, shows
 * AngerManager.getBuyPrice in its text and registers the buy button's canvas rect with the
 * new-player help under id 1006. Buying calls AngerManager.buySafeTimeFun and then removes the
 * dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngerBuyTimeUI : MonoBehaviour {
	public Button closeBtn;
	public Button buyBtn;
	
	public Text showText;
	public Text tileText;
	
	void Awake () {
		this.gameObject.transform.SetParent (UIManager.MainUI.transform);
		this.gameObject.transform.localPosition = Vector3.zero;
		this.gameObject.transform.localScale = Vector3.one;
		
		// Zeroing anchoredPosition places its pivot on its anchor point after reparenting.
		RectTransform rect = this.gameObject.GetComponent<RectTransform> ();
		rect.anchoredPosition = Vector2.zero;
	}

	void Start () {
		closeBtn.onClick.AddListener (closeFun);
		buyBtn.onClick.AddListener (buyFun);

		string _str="花费<color=#9D1112>[XXX]</color>元宝，可以购买5分钟的保护时间。购买后，怒气条在保护时间内不会降低。";
		showText.text = _str.Replace("[XXX]", AngerManager.instance.getBuyPrice()+"");

		Canvas canvas= GetComponentInParent<Canvas>();
		RectTransform btnRect=buyBtn.GetComponent<RectTransform>();
		Rect targetRect= NewPlayerHelpManager.instance.GetCanvasRect(btnRect,canvas);
		NewPlayerHelpManager.instance.btnRectHelp.addRect(1006,targetRect);
	}

	private void buyFun(){
		
		AngerManager.instance.buySafeTimeFun ();
		
		UIManager.removeUI ("ui/angerUI/angerBuyTimeUI");
	}
	
	private void closeFun(){
		UIManager.removeUI ("ui/angerUI/angerBuyTimeUI");
	}
}
