/*
 * Button that asks the pay proxy to show the shop when clicked; Start also makes it visible.
 */
using UnityEngine; 
using UnityEngine.UI;

public class MallBtn : MonoBehaviour {
    public Button btn;

    // Use this for initialization
    void Start() {
        btn.onClick.AddListener(btnFun);
        btn.gameObject.SetActive(true);
    }

    void btnFun() {
        PayProxy pp = NetManager.getProxyByName("payProxy") as PayProxy;
        pp.sendShowShop();
    }

}
