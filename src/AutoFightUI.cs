/*
 * Panel for two auto-fight tiers: the left tier is unlocked by ShopManager.isPayRMB and the right
 * by ShopManager.isPayMonthCard. When a tier is unlocked, its button toggles the matching
 * PlayerManager auto-fight flag. When it is locked, the left button opens the shop through the pay
 * proxy, the right opens the welfare UI on its month-card tab, and both close this panel. setStats
 * reads the same purchase checks and flags to redraw sprites, lock icons, colors and status text;
 * it runs after Start and after each toggle so the display follows PlayerManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoFightUI : MonoBehaviour {

    public Text titleText;
    public Button closeBtn;

    public Text leftTitleText;
    public Text leftStatsText;
    public Text leftDesText;
    public Button leftBtn;
    public Image leftLockImage;
    public Image leftBtnImage;
    public Image leftTypeImage;

    public Text rightTitleText;
    public Text rightStatsText;
    public Text rightDesText;
    public Button rightBtn;
    public Image rightLockImage;
    public Image rightBtnImage;
    public Image rightTypeImage;

	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
    

	// Use this for initialization
	void Awake () {
        // Passing false keeps the prefab's local layout instead of preserving its world position
        // under MainUI.
        transform.SetParent(UIManager.MainUI.transform, false);
	}
  
	void Start () {
        titleText.text = "挂机";
        leftTitleText.text = "初级挂机";
        rightTitleText.text = "高级挂机";
        leftDesText.text = "充值任意金额即可解锁\n效果：角色自动攻击1次/秒\n<color='#ff0000'>（自动攻击不会增长怒气）</color>";
        rightDesText.text = "购买月卡即可解锁\n效果：角色自动攻击4次/秒\n<color='#ff0000'>（自动攻击不会增长怒气）</color>";
        closeBtn.onClick.AddListener(closeFun);
        leftBtn.onClick.AddListener(leftBtnFun);
        rightBtn.onClick.AddListener(rightBtnFun);
        // Runs after the captions and listeners are set, so the first frame already shows the
        // current purchase and auto-fight state.
        setStats();
	}

    private void leftBtnFun()
    {
        bool isPayRmb = ShopManager.isPayRMB();
        if (isPayRmb)
        {
            // A true flag means basic auto-fight is running, so this press stops it and leaves the
            // panel open; a false flag starts it and closes the panel.
            bool flag = PlayerManager.instance.getBaseAutoFight();
            if(flag)
            {
                PlayerManager.instance.finishBaseAutoFight();
            }else
            {
                PlayerManager.instance.startBaseAutoFight();
                UIManager.removeUI("ui/autoFightUI/autoFightUI");
            }
        }else{
            // Locked path: the return skips setStats because the panel is being removed.
            PayProxy pay = (PayProxy)NetManager.getProxyByName("payProxy") as PayProxy;
            pay.sendShowShop();
            UIManager.removeUI("ui/autoFightUI/autoFightUI");
            return;
        }
        setStats();
    }

    private void rightBtnFun()
    {
        bool isPayMonthCard = ShopManager.isPayMonthCard();
        if (isPayMonthCard)
        {
            bool flag = PlayerManager.instance.getAdvancedAutoFight();
            if(flag)
            {
                PlayerManager.instance.finishAdvancedAutoFight();
            }else
            {
                PlayerManager.instance.startAdvancedAutoFight();
                UIManager.removeUI("ui/autoFightUI/autoFightUI");
            }
        }else{
            // The welfare UI is shown first so that getUI can return it and its tab can be
            // switched to month card; the null check covers getUI returning nothing.
            UIManager.showUI("ui/welfareUI/welfareUI");
            GameObject o = UIManager.getUI("ui/welfareUI/welfareUI");
            if (o != null)
            {
                WelfareUI ui = o.GetComponent<WelfareUI>();
                ui.setTabType(WelfareType.WelfareType_monthCard);
            }
            UIManager.removeUI("ui/autoFightUI/autoFightUI");
            return;
        }
        setStats();
    }

    private void closeFun()
    {
        UIManager.removeUI("ui/autoFightUI/autoFightUI");
    }

    /// <summary>
    /// The month card takes precedence over the recharge check. With it, the right tier shows
    /// sprite3 while running or sprite2 when idle, and the left tier is drawn idle, gray and
    /// non-interactable whatever its own flag. Without it, the right tier shows sprite1 with its
    /// lock, and the left tier is enabled and drawn locked or unlocked according to isPayRmb.
    /// </summary>
    private void setStats()
    {
        bool isPayRmb = ShopManager.isPayRMB();
        bool isPayMonthCard = ShopManager.isPayMonthCard();
        if (isPayMonthCard)
        {
            bool flag = PlayerManager.instance.getAdvancedAutoFight();
            if(flag)
            {
                rightBtnImage.sprite = sprite3;
                rightStatsText.text = "挂机中...";
            }else{
                rightBtnImage.sprite = sprite2;
                rightStatsText.text = string.Empty;
            }
            rightLockImage.gameObject.SetActive(false);
            // A null material returns the image to the default UI material, undoing gray set by an
            // earlier locked refresh.
            rightTypeImage.material = null;
            rightTitleText.color = Color.black;
            rightStatsText.color = Color.black;

            //left
            leftBtnImage.sprite = sprite2;
            leftStatsText.text = string.Empty;
            // Disabling the button keeps leftBtnFun unreachable while the advanced tier is owned.
            leftBtn.interactable = false;
            leftBtnImage.material = GameObjectUtil.grayMaterial;
            leftTypeImage.material = GameObjectUtil.grayMaterial;
            leftLockImage.gameObject.SetActive(false);
            leftTitleText.color = Color.gray;
            leftStatsText.color = Color.gray;
        }else{
            rightLockImage.gameObject.SetActive(true);
            rightBtnImage.sprite = sprite1;
            rightTypeImage.material = GameObjectUtil.grayMaterial;
            rightStatsText.text = "未解锁";
            rightTitleText.color = Color.gray;
            rightStatsText.color = Color.gray;

            //left
            leftBtn.interactable = true;
            // Clears any gray applied to the left button by a refresh made while the month card
            // was owned.
            leftBtnImage.material = null;
            if (isPayRmb)
            {
                bool flag = PlayerManager.instance.getBaseAutoFight();
                if (flag)
                {
                    leftBtnImage.sprite = sprite3;
                    leftStatsText.text = "挂机中...";
                }else{
                    leftBtnImage.sprite = sprite2;
                    leftStatsText.text = string.Empty;
                }
                leftLockImage.gameObject.SetActive(false);
                leftTypeImage.material = null;
                leftTitleText.color = Color.black;
                leftStatsText.color = Color.black;
            }else{
                leftLockImage.gameObject.SetActive(true);
                leftBtnImage.sprite = sprite1;
                leftStatsText.text = "未解锁";
                leftTypeImage.material = GameObjectUtil.grayMaterial;
                leftTitleText.color = Color.gray;
                leftStatsText.color = Color.gray;
            }
        }
    }

}
