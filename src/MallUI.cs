/*
 * Hosts the mall window with pay, gift bag and weapon purchase tabs, plus a purchase effect panel.
 * Each panel is loaded from resources on first use, parented to content and kept in tabData.
 * Switching tabs moves the chosen panel to the origin and parks the others off screen. The weapon
 * count can arrive before its panel exists, so it is cached in buyWeaponCount and handed over
 * whenever that tab opens.
 */
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;

public class MallUI : MonoBehaviour {
    public Text titleText;
    public Toggle togglePayBtn;
    public Toggle toggleGiftBagBtn;
    public Toggle toggleWeaponBuyBtn;
    public Image payBtnImage;
    public Image giftBtnImage;
    public Image weaponBtnImage;
    public Button closeBtn;
    public RectTransform content;

    /// <summary>
    /// Four slots: 0 pay, 1 gift bag, 2 weapon buy, 3 purchase effect; each stays null until its
    /// panel is created.
    /// </summary>
    private List<RectTransform> tabData;
    private int buyWeaponCount = 0;

    // Use this for initialization
    void Awake() {
        tabData = new List<RectTransform>();
        // Filled with nulls so every slot index is valid before any panel loads.
        tabData.Add(null);
        tabData.Add(null);
        tabData.Add(null);
        tabData.Add(null);
        gameObject.transform.SetParent(UIManager.MainUI.transform, false);
    }

    void OnDestroy() {
        if (tabData != null) {
            tabData.Clear();
            tabData = null;
        }
    }
    // Use this for initialization
    void Start() {
        titleText.text = "商城";
        closeBtn.onClick.AddListener(closeFun);
        togglePayBtn.onValueChanged.AddListener(onValueChangedFun);
        toggleGiftBagBtn.onValueChanged.AddListener(onValueChangedFun);
        toggleWeaponBuyBtn.onValueChanged.AddListener(onValueChangedFun);

        // If the toggle was off, this fires onValueChangedFun, which builds the pay panel.
        togglePayBtn.isOn = true;
        // Opening the mall closes the welfare UI if it is showing.
        var tmpObj = UIManager.getUI("ui/welfareUI/welfareUI");
        if (tmpObj != null){
            UIManager.removeUI("ui/welfareUI/welfareUI");
        }
    }

    public void setWeaponData(int count) {
        if (tabData[2] == null) {
            buyWeaponCount = count;
        }
        else {
            buyWeaponCount = count;
            var tmpChild = tabData[2].gameObject.GetComponent<WeaponChild>();
            tmpChild.setData(count);
        }
    }

    public void showBuyWeaponEffect(int heroId) {
        if (tabData[3] == null) {
            GameObject tmpObj = Instantiate(ResLoader.loadGameRes("ui/mallUI/mallChild/weaponEffect")) as GameObject;
            tmpObj.transform.SetParent(content, false);
            tabData[3] = tmpObj.transform as RectTransform;
        }
        // The effect panel is in slot 3, so the next tab switch also parks it, since it never
        // matches flagNum.
        var tmpChild = tabData[3].gameObject.GetComponent<BuyWeaponIconEffect>();
        tmpChild.setData(heroId);
        setPos(tabData[3], true);
    }

    void closeFun() {
        UIManager.removeUI("ui/mallUI/mallUI");
    }

    /// <summary>
    /// All three toggles share this handler. It reads their current isOn states rather than value,
    /// and the first one on wins, in the order pay, gift, weapon.
    /// </summary>
    void onValueChangedFun(bool value) {
        // Each tab's image shows while its toggle is off.
        payBtnImage.gameObject.SetActive(!togglePayBtn.isOn);
        giftBtnImage.gameObject.SetActive(!toggleGiftBagBtn.isOn);
        weaponBtnImage.gameObject.SetActive(!toggleWeaponBuyBtn.isOn);
        GameObject tmpObj;
        var flagNum = -1;
        if (togglePayBtn.isOn) {
            if (tabData[0] == null) {
                tmpObj = Instantiate(ResLoader.loadGameRes("ui/mallUI/mallChild/payPanel")) as GameObject;
                tmpObj.transform.SetParent(content, false);
                tabData[0] = tmpObj.transform as RectTransform;
            }
            flagNum = 0;
            setPos(tabData[0], true);
        }
        else if (toggleGiftBagBtn.isOn) {
            if (tabData[1] == null) {
                tmpObj = Instantiate(ResLoader.loadGameRes("ui/mallUI/mallChild/giftBagPanel")) as GameObject;
                tmpObj.transform.SetParent(content, false);
                tabData[1] = tmpObj.transform as RectTransform;
            }
            flagNum = 1;
            setPos(tabData[1], true);
        }

        else if (toggleWeaponBuyBtn.isOn) {
            if (tabData[2] == null) {
                tmpObj = Instantiate(ResLoader.loadGameRes("ui/mallUI/mallChild/buyWeaponUI")) as GameObject;
                tmpObj.transform.SetParent(content, false);
                tabData[2] = tmpObj.transform as RectTransform;
            }
            var tmpChild = tabData[2].gameObject.GetComponent<WeaponChild>();
            // Refreshes the weapon panel with the cached count every time the tab opens.
            tmpChild.setData(buyWeaponCount);
            flagNum = 2;
            setPos(tabData[2], true);
        }

        // Every created panel except the chosen one moves to 10000,10000; if no toggle is on,
        // flagNum stays -1 and all panels are parked.
        for (int i = 0; i < tabData.Count; i++) {
            if (i != flagNum && (tabData[i] != null)) {
                setPos(tabData[i]);
            }
        }
    }

    // 跳转到商城
    public void switchShop() {
        // If the toggle is already on, setting it raises no event, so the handler is called
        // directly.
        togglePayBtn.isOn = true;
        onValueChangedFun(true);
    }

    void setPos(RectTransform rt, bool isShow = false) {
        Vector2 tmpV = rt.anchoredPosition;
        if (isShow) {
            tmpV.x = 0;
            tmpV.y = 0;
        }
        else {
            tmpV.x = 10000;
            tmpV.y = 10000;
        }
        rt.anchoredPosition = tmpV;
    }

}
