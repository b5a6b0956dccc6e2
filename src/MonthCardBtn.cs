/*
 * When clicked, opens the welfare UI on the month-card tab. About three times a second, it shows
 * or hides the button according to ShopManager.isShowByBundleVersion.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonthCardBtn : MonoBehaviour {

	public Button btn;
	private float count;

	// Use this for initialization
	void Start () {
		btn.onClick.AddListener (btnFun);
	}

	private void btnFun(){
		UIManager.showUI ("ui/welfareUI/welfareUI");
		GameObject parentUI = UIManager.getUI ("ui/welfareUI/welfareUI");
		if (parentUI != null) {
			WelfareUI welfareUI=parentUI.GetComponent<WelfareUI>();
			welfareUI.setTabType(WelfareType.WelfareType_monthCard);

		}
	}
	
	// Update is called once per frame
	void Update () {
		count += Time.deltaTime;
		if (count >= 0.33f) {
			// Subtracting the interval rather than resetting to zero keeps the leftover time.
			count -= 0.33f;
			bool isShow=ShopManager.isShowByBundleVersion();
			this.btn.gameObject.SetActive (isShow);
		}
	}
}
