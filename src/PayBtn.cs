/*
 * Button that asks the pay proxy to show the total-payment panel. It hides itself once
 * ShopManager's reward list holds as many entries as the configured total-payment rewards; this is
 * checked in Awake and every fifth frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayBtn : MonoBehaviour {

	public Button btn;
	private int count;
	private int listCount;

	void Awake(){
		listCount = GameControl.gameConfig.totalPaymentRewards.Count;
		if (btn.gameObject.activeSelf && ShopManager.totalPaymentRewardList.Count ==listCount) {
			btn.gameObject.SetActive (false);
		}

	}

	// Use this for initialization
	void Start () {
		btn.onClick.AddListener (clickFun);
	}

	private void clickFun(){
		PayProxy pp = NetManager.getProxyByName ("payProxy") as PayProxy;
		pp.sendShowTotalPayment ();
	}


	// Update is called once per frame
	void Update () {
		count++;

		if (count>=5) {
			count=0;
			if (btn.gameObject.activeSelf && ShopManager.totalPaymentRewardList.Count ==listCount) {
				btn.gameObject.SetActive (false);
			}
		}
	}
}
