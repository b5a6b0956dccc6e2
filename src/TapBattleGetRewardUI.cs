/*
 * Shows the end-of-battle reward panel for the tap battle. The caller passes in the gold, diamond,
 * relics and weapon amounts through setData. setData writes the score line and lays the non-zero
 * rewards out as one horizontally centred row of icon-and-text pairs. Closing stops the battle and
 * removes the panel. Claiming also stops the battle, then switches the share layout and starts a
 * capture from the camera named "ShareCamera".
 */
using UnityEngine;
using UnityEngine.UI;

public class TapBattleGetRewardUI : MonoBehaviour
{

    public Button closeBtn;
    public Button getRewardBtn;
    public Text titleText;
    public Text scoreText;
    public RectTransform parentRT;

    public Image goldImage;
    public Text goldText;

    public Image diamondImage;
    public Text diamondText;

    public Image relicsImage;
    public Text relicsText;

    public Image weaponImage;
    public Text weaponText;

    private double gold;
    private double diamond;
    private double relics;
    private int weaponCount;

    /// <summary>
    /// Reparents the panel under the effect UI layer and resets its local position, scale and
    /// anchored position, so it sits centred there wherever it was instantiated.
    /// </summary>
    void Awake()
    {
        gameObject.transform.SetParent(UIManager.EffectUI.transform);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        RectTransform rt = gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;
    }

    // Use this for initialization
    void Start()
    {
        closeBtn.onClick.AddListener(closeFun);
        getRewardBtn.onClick.AddListener(getRewardFun);
    }

    /// <summary>
    /// Stores the four amounts in fields. The score and reward name are not taken from the
    /// arguments: both come from TapBattleManager's current score. The reward info is looked up by
    /// that score, and its id picks the localized key "tapBattleReward_" plus id.
    /// </summary>
    public void setData(double gold, double diamond, double relics, int weaponCount)
    {
        this.gold = gold;
        this.diamond = diamond;
        this.relics = relics;
        this.weaponCount = weaponCount;
        titleText.text = "点击赛";
        string info = "您的点击次数：<color='#ff0000'>[XXX]</color>,获得<color='#ff0000'>[YYY]</color>";
        gameRes.TapBattleRewardInfo tapBatterRewardInfo = GameConfig.getTapBattleReward(TapBattleManager.instance.currentQteScore);
        info = info.Replace("[XXX]", TapBattleManager.instance.currentQteScore.ToString());
        info = info.Replace("[YYY]", UILanguage.getLanguage("tapBattleReward_" + tapBatterRewardInfo.id));
        scoreText.text = info;
        goldText.text = StringUtil.ShowDoubleInShortString(gold);
        diamondText.text = diamond.ToString("F0");
        relicsText.text = relics.ToString("F0");
        weaponText.text = weaponCount.ToString();

        // First pass: a reward pair is shown only when its amount is above zero, and it adds icon
        // width + text preferred width + 5 to totalWidth. Zero or negative amounts hide the pair
        // and take no space.
        float totalWidth = 0;
        float padding = 5;
        if (gold > 0)
        {
            goldImage.gameObject.SetActive(true);
            goldText.gameObject.SetActive(true);
            totalWidth += goldImage.rectTransform.sizeDelta.x;
            totalWidth += goldText.preferredWidth + padding;
        }
        else
        {
            goldImage.gameObject.SetActive(false);
            goldText.gameObject.SetActive(false);
        }

        if (diamond > 0)
        {
            diamondImage.gameObject.SetActive(true);
            diamondText.gameObject.SetActive(true);
            totalWidth += diamondImage.rectTransform.sizeDelta.x;
            totalWidth += diamondText.preferredWidth + padding;
        }
        else
        {
            diamondImage.gameObject.SetActive(false);
            diamondText.gameObject.SetActive(false);
        }

        if (relics > 0)
        {
            relicsImage.gameObject.SetActive(true);
            relicsText.gameObject.SetActive(true);
            totalWidth += relicsImage.rectTransform.sizeDelta.x;
            totalWidth += relicsText.preferredWidth + padding;
        }
        else
        {
            relicsImage.gameObject.SetActive(false);
            relicsText.gameObject.SetActive(false);
        }

        if (weaponCount > 0)
        {
            weaponImage.gameObject.SetActive(true);
            weaponText.gameObject.SetActive(true);
            totalWidth += weaponImage.rectTransform.sizeDelta.x;
            totalWidth += weaponText.preferredWidth + padding;
        }
        else
        {
            weaponImage.gameObject.SetActive(false);
            weaponText.gameObject.SetActive(false);
        }

        // Centres the row. For example, a parent 600 wide with only gold (icon 40, text 60) gives
        // totalWidth 105 and startX (600 - 105) / 2 = 247.5. The gold icon then goes at x 247.5
        // and its text at 287.5.
        float startX = (parentRT.rect.size.x - totalWidth) * 0.5f;
        // From here totalWidth is a running x cursor. The second pass relies on the activeSelf
        // flags set by the first pass, so it must run after it. It adds the same widths, so the
        // row ends at startX plus the measured total.
        totalWidth = startX;
        Vector2 ap;
        if (goldImage.gameObject.activeSelf)
        {
            ap = goldImage.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            goldImage.rectTransform.anchoredPosition = ap;
            totalWidth += goldImage.rectTransform.sizeDelta.x;

            ap = goldText.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            goldText.rectTransform.anchoredPosition = ap;
            totalWidth += goldText.preferredWidth + padding;
        }

        if (diamondImage.gameObject.activeSelf)
        {
            ap = diamondImage.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            diamondImage.rectTransform.anchoredPosition = ap;
            totalWidth += diamondImage.rectTransform.sizeDelta.x;

            ap = diamondText.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            diamondText.rectTransform.anchoredPosition = ap;
            totalWidth += diamondText.preferredWidth + padding;
        }

        if (relicsImage.gameObject.activeSelf)
        {
            ap = relicsImage.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            relicsImage.rectTransform.anchoredPosition = ap;
            totalWidth += relicsImage.rectTransform.sizeDelta.x;

            ap = relicsText.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            relicsText.rectTransform.anchoredPosition = ap;
            totalWidth += relicsText.preferredWidth + padding;
        }

        if (weaponImage.gameObject.activeSelf)
        {
            ap = weaponImage.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            weaponImage.rectTransform.anchoredPosition = ap;
            totalWidth += weaponImage.rectTransform.sizeDelta.x;

            ap = weaponText.rectTransform.anchoredPosition;
            ap.x = totalWidth;
            weaponText.rectTransform.anchoredPosition = ap;
            totalWidth += weaponText.preferredWidth + padding;
        }

    }

    /// <summary>
    /// Stops the battle before removing the panel by its resource path.
    /// </summary>
    void closeFun()
    {
        TapBattleManager.instance.stopBattle();
        UIManager.removeUI("ui/tapBattleUI/tapBattleGetRewardUI");
    }

    /// <summary>
    /// Hides the claim button, so it cannot be pressed again, before stopping the battle.
    /// </summary>
    void getRewardFun()
    {
        getRewardBtn.gameObject.SetActive(false);
        TapBattleManager.instance.stopBattle();
        // The hook is optional and runs only when assigned; it receives 4 and the manager's tap
        // count.
        if (GameControl.refreshWeChatPic != null)
        {
            GameControl.refreshWeChatPic(4, TapBattleManager.instance.qteTapCount);
        }
        Camera[] cameras = Camera.allCameras;
        ShareChange.changeShareUI(1);
        // Captures a 719 by 719 pixel region from the origin through the first camera named
        // "ShareCamera". If no camera has that name, nothing is captured. The coroutine runs on
        // this component, so it ends if the panel is destroyed.
        foreach (Camera c in cameras)
        {
            if (c.name == "ShareCamera")
            {
                StartCoroutine(GameObjectUtil.captureByCamera(c, new Rect(0, 0, 719, 719)));
                break;
            }
        }
    }
}
