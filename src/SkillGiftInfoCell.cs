/*
 * Shows one skill gift offer. setData sets the icon, diamond price, optional gold and relic
 * rewards and up to skills.Count skill entries, and hides the cell outside a limited offer's time
 * window. Update keeps the time-left text current, and when the window ends it hides the cell and
 * calls the resize callback if one is set. Buying checks the diamond balance here before calling
 * the pay proxy.
 */
using System; 
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;

public class SkillGiftInfoCell : MonoBehaviour {
    public Image icon;
    public Text diamondText;
    public Button buyBtn;
    public Image goldImage;
    public Text goldNumText;
    public Image reliceImage;
    public Text reliceNumText;
    public Image limitTimeImage;
    public Text limitTimeLabel;
    public Text limitTimeText;
    public List<SkillGiftSkillInfo> skills;

    private System.Action _resize;
    private gameRes.SkillGift _data;

    void Start() {
        buyBtn.onClick.AddListener(buyFun);
    }

    void buyFun() {
        // With too few diamonds the pay box opens and no request is sent.
        if ((int) PlayerManager.instance.currentDataInfo.diamonds < _data.diamond) {
            UIManager.showUI("ui/mallUI/PayBoxUI");
            return;
        }

        var pp = NetManager.getProxyByName("payProxy") as PayProxy;
        pp.sendBuyGift(_data.id);
    }

    /// <summary>
    /// _resize may stay null; Update checks it before calling.
    /// </summary>
    public void setResizeCallBack(System.Action resize) {
        _resize = resize;
    }

    public void setData(gameRes.SkillGift info) {
        _data = info;
        // The icon path is built from the gift id.
        var path = string.Format("images/icon/mall/mallSkillGiftIcon_{0}.png", info.id);
        icon.sprite = ResLoader.loadGameRes<Sprite>(path);
        diamondText.text = info.diamond.ToString();
        if (info.gold > 0) {
            goldNumText.text = StringUtil.ShowDoubleInShortString(info.gold);
            goldImage.gameObject.SetActive(true);
        }
        else {
            goldImage.gameObject.SetActive(false);
        }

        if (info.relices > 0) {
            reliceNumText.text = info.relices.ToString();
            reliceImage.gameObject.SetActive(true);
        }
        else {
            reliceImage.gameObject.SetActive(false);
        }

        // Open gifts always show, without the limit badge; other gifts show only while startTime
        // <= now <= endTime.
        if (info.open) {
            limitTimeImage.gameObject.SetActive(false);
            gameObject.SetActive(true);
        }
        else {
            var time = GameControl.currentTime();
            if (info.startTime <= time && info.endTime >= time) {
                // delta is the time left until endTime, cast to int for display.
                var delta = info.endTime - time;
                limitTimeLabel.text = "限时";
                limitTimeText.text = StringUtil.showTimeHHMM((int) delta);
                gameObject.SetActive(true);
                limitTimeImage.gameObject.SetActive(true);
            }
            else {
                // Outside the window the cell hides, and that includes gifts that have not started
                // yet.
                gameObject.SetActive(false);
            }
        }

        SkillGiftSkillInfo child;
        for (int i = 0; i < skills.Count; i++) {
            child = skills[i];
            // Skill slots beyond the gift's skill count are hidden.
            if (i < info.skillInfos.Count) {
                child.gameObject.SetActive(true);
                child.setData(info.skillInfos[i]);
            }
            else {
                child.gameObject.SetActive(false);
            }
        }
    }

    void Update() {
        // Only limited gifts with both times set are tracked.
        if (_data != null && !_data.open && _data.startTime > 0 && _data.endTime > 0) {
            var time = GameControl.currentTime();
            if (_data.startTime <= time) {
                var delta = _data.endTime - time;
                // From the end second on, delta is 0 or less, so the cell hides itself and asks the
                // parent to recompute the content height.
                if (delta > 0) {
                    limitTimeText.text = StringUtil.showTimeHHMM((int) delta);
                }
                else {
                    gameObject.SetActive(false);
                    if (_resize != null) {
                        _resize();
                    }
                }
            }
        }
    }

}
