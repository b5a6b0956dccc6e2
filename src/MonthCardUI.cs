/*
 * Shows the month-card panel: four perks, each with an icon, lock icon, name, status and
 * animation, plus one button. Start reads once whether the card is paid for and whether today's
 * reward has been claimed, and styles everything to match. The state is not re-read while the
 * panel is open. The button claims the reward when the card is owned and otherwise starts a
 * purchase; either way it then removes the welfare UI.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MonthCardUI : MonoBehaviour
{
    public Image autoFightImage;

    public Image autoFightLockImage;

    public Text autoFightNameText;

    public Text autoFightStatsText;

    public UIMovie autoFinghtMovie;

    public Image angerBarImage;

    public Image angerBarLockImage;

    public Text angerBarNameText;

    public Text angerBarStatsText;

    public UIMovie angerMovie;

    public Image reliceImage;

    public Image reliceLockImage;

    public Text reliceNameText;

    public Text reliceStatsText;

    public UIMovie reliceMovie;

    public Image diamondImage;

    public Image diamondLockImage;

    public Text diamondNameText;

    public Text diamondStatsText;

    public UIMovie diamondMovie;

    public Sprite buySprite;

    public Sprite getSprite;

    public Sprite getSpriteGraySprite;

    public Button btn;

    public Text dayText;

    private Image btnImage;

    /// <summary>
    /// Orange-red used for perk names when unlocked; locked names use gray instead.
    /// </summary>
    private Color textColor;

    private void Awake()
    {
        // The button's target graphic, cast to Image so its sprite and material can be swapped;
        // the cast gives null if the graphic is not an Image.
        this.btnImage = (this.btn.targetGraphic as Image);
        this.textColor = new Color(0.98f, 0.48f, 0.34f);
    }

    private void Start()
    {
        this.btn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.btnFun));
        this.autoFightNameText.text = "高级挂机";
        this.angerBarNameText.text = "初始3级怒气条";
        this.reliceNameText.text = "转生多得50%蟠桃";
        this.diamondNameText.text = "每日领取100元宝";
        // Owned branch: every perk shows the unlocked label, loses its lock icon and gray
        // material, and plays its animation.
        bool monthCard = ShopManager.isPayMonthCard();
        if (monthCard)
        {
            this.autoFightStatsText.text = "已解锁";
            this.angerBarStatsText.text = "已解锁";
            this.reliceStatsText.text = "已解锁";
            this.diamondStatsText.text = "已解锁";
            this.autoFightLockImage.gameObject.SetActive(false);
            this.angerBarLockImage.gameObject.SetActive(false);
            this.reliceLockImage.gameObject.SetActive(false);
            this.diamondLockImage.gameObject.SetActive(false);
            this.autoFightImage.material = null;
            this.angerBarImage.material = null;
            this.reliceImage.material = null;
            this.diamondImage.material = null;
            this.autoFightNameText.color = this.textColor;
            this.autoFightStatsText.color = Color.black;
            this.angerBarNameText.color = this.textColor;
            this.angerBarStatsText.color = Color.black;
            this.reliceNameText.color = this.textColor;
            this.reliceStatsText.color = Color.black;
            this.diamondNameText.color = this.textColor;
            this.diamondStatsText.color = Color.black;
            this.autoFinghtMovie.gameObject.SetActive(true);
            this.angerMovie.gameObject.SetActive(true);
            this.reliceMovie.gameObject.SetActive(true);
            this.diamondMovie.gameObject.SetActive(true);
            this.btnImage.sprite = this.getSprite;
            // The placeholder token is replaced with the remaining day count, for example 12 days.
            string text = "剩余[XXX]天";
            text = text.Replace("[XXX]", ShopManager.getVipDay().ToString());
            this.dayText.text = text;
            // Once today's reward is claimed, the button is disabled and shown with the gray
            // sprite and gray material. Otherwise it stays clickable with the claim sprite.
            bool flag = ShopManager.isReciveVipReward();
            if (flag)
            {
                this.btn.interactable = false;
                this.btnImage.sprite = this.getSpriteGraySprite;
                this.btnImage.material = GameObjectUtil.grayMaterial;
            }
            else
            {
                this.btn.interactable = true;
                this.btnImage.material = null;
            }
        }
        else
        {
            // Not-owned branch: the button offers a purchase, the day text is cleared, and every
            // perk is grayed out, locked and not animated.
            this.btn.interactable = true;
            this.btnImage.material = null;
            this.btnImage.sprite = this.buySprite;
            this.dayText.text = string.Empty;
            this.autoFightStatsText.text = "未解锁";
            this.angerBarStatsText.text = "未解锁";
            this.reliceStatsText.text = "未解锁";
            this.diamondStatsText.text = "未解锁";
            this.autoFightLockImage.gameObject.SetActive(true);
            this.angerBarLockImage.gameObject.SetActive(true);
            this.reliceLockImage.gameObject.SetActive(true);
            this.diamondLockImage.gameObject.SetActive(true);
            this.autoFightImage.material = GameObjectUtil.grayMaterial;
            this.angerBarImage.material = GameObjectUtil.grayMaterial;
            this.reliceImage.material = GameObjectUtil.grayMaterial;
            this.diamondImage.material = GameObjectUtil.grayMaterial;
            this.autoFightNameText.color = Color.gray;
            this.autoFightStatsText.color = Color.gray;
            this.angerBarNameText.color = Color.gray;
            this.angerBarStatsText.color = Color.gray;
            this.reliceNameText.color = Color.gray;
            this.reliceStatsText.color = Color.gray;
            this.diamondNameText.color = Color.gray;
            this.diamondStatsText.color = Color.gray;
            this.autoFinghtMovie.gameObject.SetActive(false);
            this.angerMovie.gameObject.SetActive(false);
            this.reliceMovie.gameObject.SetActive(false);
            this.diamondMovie.gameObject.SetActive(false);
        }
    }

    private void btnFun()
    {
        // Re-checks ownership at click time rather than reusing the state from Start.
        bool flag = ShopManager.isPayMonthCard();
        if (flag)
        {
            PayProxy payProxy = NetManager.getProxyByName("payProxy") as PayProxy;
            payProxy.sendReciveVipReward();
        }
        else
        {
            // The purchase uses the PayInfo config entry with id 7.
            gameRes.PayInfo model = GameConfig.getModel<gameRes.PayInfo>(7);
            ShopManager.buyItem(model);
        }
        // Closes the enclosing welfare UI rather than only this panel's own path.
        UIManager.removeUI("ui/welfareUI/welfareUI");
    }

    private void closeFun()
    {
        // Removes only the month-card panel by its UI path.
        UIManager.removeUI("ui/mallUI/monthCardUI");
    }
}
