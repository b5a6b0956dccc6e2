/*
 * Prompt shown when diamonds run short. Its buy button switches an open mall to the pay tab, or
 * asks the pay proxy for the shop when no mall is open, and then closes the prompt.
 */
using UnityEngine; 
using UnityEngine.UI;

public class PayBoxUI : MonoBehaviour {
    public Text titleText;
    public Text infoText;
    public Button closeBtn;
    public Button buyBtn;

    void Awake() {
        transform.SetParent(UIManager.MainUI.transform, false);
    }

    // Use this for initialization
    void Start() {
        titleText.text = "购买元宝";
        infoText.text = "元宝不足，是否需要购买元宝。";
        closeBtn.onClick.AddListener(closeFun);
        buyBtn.onClick.AddListener(buyFun);
    }

    void closeFun() {
        UIManager.removeUI("ui/mallUI/PayBoxUI");
    }

    void buyFun() {
        var tmpObj = UIManager.getUI("ui/mallUI/mallUI");
        // With no mall open, the shop request goes through the proxy instead.
        if (tmpObj == null) {
            PayProxy pp = NetManager.getProxyByName("payProxy") as PayProxy;
            pp.sendShowShop();
        }
        else {
            var tmpUI = tmpObj.GetComponent<MallUI>();
            tmpUI.switchShop();
        }
        // The prompt is removed in both branches.
        UIManager.removeUI("ui/mallUI/PayBoxUI");
    }

}
