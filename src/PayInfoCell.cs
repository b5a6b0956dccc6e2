/*
 * Shows one recharge offer. setData fills the name and price, the first-purchase or regular
 * description, and a limit badge. A money change event of type 2 runs setData again, so the
 * description follows the current first-buy state. Item id 7 opens the welfare month-card tab
 * instead of buying.
 */
using UnityEngine; 
using UnityEngine.UI;

public class PayInfoCell : MonoBehaviour {
    public Text diamonText;
    public Text firstDesText;
    public Text rmbText;
    public Image limitImage;
    public Button btn;

    private gameRes.PayInfo _data;

    void OnDestroy() {
        ActionManager.moneyChangeEvent -= moneyChangeEventFun;
    }

    // Use this for initialization
    void Start() {
        // Subscribed in Start and removed in OnDestroy.
        ActionManager.moneyChangeEvent += moneyChangeEventFun;
        btn.onClick.AddListener(buyFun);
    }

    void moneyChangeEventFun(int type) {
        // Redraws only on type 2 and only after setData has supplied data.
        if (type == 2 && _data != null) {
            setData(_data);
        }
    }

    void buyFun() {
        if (_data.id == 7) {
            UIManager.showUI("ui/welfareUI/welfareUI");
            var welfareObj = UIManager.getUI("ui/welfareUI/welfareUI");
            if (welfareObj != null){
                var ui = welfareObj.GetComponent<WelfareUI>();
                ui.setTabType(WelfareType.WelfareType_monthCard);
            }
        }else{
            //记录下购买钻石的点
            GameConst.payBtnPoint = btn.transform.position;
            // Treats the button's transform position as a screen point and turns it into a world
            // point with the main camera.
            GameConst.payBtnPoint = Camera.main.ScreenToWorldPoint(GameConst.payBtnPoint);
			ShopManager.buyItem( _data);
        }
    }

    public void setData(gameRes.PayInfo data) {
        _data = data;
        diamonText.text = data.name;
        rmbText.text = string.Format("{0}{1}", data.rmb, "元");
        var flag = ShopManager.isFirstBuy(data);
      
        if (flag) {
            firstDesText.text = data.firstDesc;
        }
        else {
			firstDesText.text = data.desc;
        }
        // The badge shows whenever the offer has any purchase limit.
        if (data.limitBuyCount > 0) {
            limitImage.gameObject.SetActive(true);
        }
        else {
            limitImage.gameObject.SetActive(false);
        }
    }
}
