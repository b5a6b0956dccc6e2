/*
 * Dialog offering the full anger bar for diamonds. Its text shows AngerManager's cost and max
 * level; buying sends the purchase through the anger proxy and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngerBuyFiveLevelUI : MonoBehaviour {
	public Button closeBtn;
	public Button buyBtn;
	
	public Text showText;
	public Text titleText;

	void Awake(){
		// Passing false keeps its local position, rotation and scale rather than its world ones.
		transform.SetParent (UIManager.MainUI.transform, false);
	}

	void Start () {

		titleText.text="购买怒气等级";
		
		string _str="是否花费[XXX]元宝，直接获得[YYY]级怒气条？";
		showText.text = _str.Replace("[XXX]", AngerManager.instance.costFiveLevelDiamond+"").Replace("[YYY]", AngerManager.instance.maxLevel+"");
		
		closeBtn.onClick.AddListener (closeFun);
		buyBtn.onClick.AddListener (buyFun);
	}
	
	private void buyFun(){
		// With fewer diamonds than the cost, the pay box opens instead and nothing is sent.
		if ( (int)PlayerManager.instance.currentDataInfo.diamonds < AngerManager.instance.costFiveLevelDiamond) {
			//元宝不足
			UIManager.showUI("ui/mallUI/PayBoxUI");
			return;
		}
		AngerProxy ap = NetManager.getProxyByName ("angerProxy") as AngerProxy;
		ap.sendBuyAngerTime (AngerManager.instance.costFiveLevelDiamond, true);
		UIManager.removeUI ("ui/angerUI/angerBuyFiveLevelUI");
	}
	
	private void closeFun(){
		UIManager.removeUI ("ui/angerUI/angerBuyFiveLevelUI");
	}

}
