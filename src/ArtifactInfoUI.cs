/*
 * Detail panel for one owned artifact. It shows the icon, star frame, effect text, level and
 * relics spent, and offers a sell (salvage) action. The static parent must be assigned before the
 * panel is created, because Awake reparents under it. setData stores the artifact for later use.
 * The sell button asks for confirmation in a message box and closes this panel at once. The box's
 * callBack then sends the sell request or opens the pay box if diamonds are short.
 */
using UnityEngine;
using pritanex.game;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using gameRes;
using System;

//神器详情面板
public class ArtifactInfoUI : MonoBehaviour
{
    public Image starImage;
    public Button closeBtn;
    public Button sellBtn;
    public Text nameText;
    public Text desText;
    public Text lvText;
    public Text relicsText;
    public Image iconImage;
    public Text tileText;
    public Text tipText;
    public ArtifactStarCellUI starPanel;

    /// <summary>
    /// Container the panel attaches to in Awake; it must be set before instantiation.
    /// </summary>
    static public GameObject parent;
    private ArtifactDataInfo adi;

    void Awake()
    {
        this.gameObject.transform.SetParent(parent.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

        RectTransform rt = this.gameObject.GetComponent<RectTransform>();
        // Zero offsets stretch the panel to fill its parent's rect.
        rt.offsetMin = Vector2.zero;
        rt.offsetMax = Vector2.zero;
    }

	// Use this for initialization
	void Start ()
    {
        tileText.text = "神器信息";
        closeBtn.onClick.AddListener(closeFun);
        sellBtn.onClick.AddListener(sellFun);

        Canvas canvas = this.GetComponentInParent<Canvas>();
        RectTransform childrectTransform = this.sellBtn.GetComponent<RectTransform>();
        Rect childrect = NewPlayerHelpManager.instance.GetCanvasRect(childrectTransform, canvas);

        // The sell button's canvas rect is registered under help key 13 so the tutorial can point
        // at it.
        NewPlayerHelpManager.instance.btnRectHelp.addRect(13, childrect);
    }

    public void setData(ArtifactDataInfo adi)
    {
        // The artifact is kept here because sellFun and callBack read its id and salvage cost
        // later.
        this.adi = adi;
        iconImage.sprite = SpriteManager.instance.getArtifactSpriteByKey((int)adi.id);
        Sprite sp = ResLoader.load<Sprite>("images/ui/artifact" + adi.info.starLevel);
        if (sp != null)
        {
            starImage.type = Image.Type.Sliced;
            starImage.sprite = sp;
        }
        starPanel.setLevel(adi.info.starLevel);

        nameText.text = this.adi.info.name;

        string artifactDesp = string.Format("{0}{1}", "ARTIFACT_EFFECT_", adi.id);
        string bonusString = UILanguage.getLanguage(artifactDesp);

        string efftexstr = bonusString;

        string totalBonus, bonusPerLevel;
        // Bonuses are fractions, rounded to whole percents: a totalBonus of 0.456 becomes "46".
        totalBonus = Mathf.Round((float)adi.totalBonus * 100f).ToString();
        bonusPerLevel = Mathf.Round((float)adi.bonusPerLevel * 100f).ToString();

        // Only a positive total gets the "+" prefix, and the per-level value follows the same sign
        // rule. A negative value keeps its own "-" from ToString.
        if (adi.totalBonus > 0)
        {
            totalBonus = string.Format("{0}{1}", "+", totalBonus);
            bonusPerLevel = string.Format("{0}{1}", "+", bonusPerLevel);
        }

        // If the localized effect text is empty, the artifact's buffType name is used instead, for
        // example "+46% " followed by that name.
        if (efftexstr != string.Empty)
        {
            efftexstr = string.Format("{0}% {1}", totalBonus, efftexstr);
        }
        else
        {
            efftexstr = string.Format("{0}% {1}", totalBonus, adi.buffType);
        }

        string des;
        // The value is rounded before the "0.0" format, so the decimal is always .0: 1.234 gives
        // "123.0".
        des = efftexstr + "\n+" + Mathf.Round((float)adi.totalDamageBonus * 100f).ToString("0.0") + "% 所有攻击力";


        // At max level the "next level" lines are replaced by a single max-level note.
        if (adi.AtMaxLevel)
        {
            des += "\n到达最高等级";
        }
        else
        {
            des += "\n下一级加成" + bonusPerLevel + "%" + bonusString;
            // This value is not rounded first: a nextDamageBonus of 0.125 shows "12.5".
            des += "\n下一级加成+" + ((float)adi.nextDamageBonus * 100f).ToString("0.0") + "% 所有攻击力";
        }

        desText.text = des;

        lvText.text = "Lv.<color=#34ABE3>" + adi.level + "</color>";

        relicsText.text = "花费蟠桃总数:<color=#34ABE3>" + adi.totalRelicsSpent + "</color>";

        string tmp = "花费<color=#44c2ebff>[XXX]</color>个元宝,熔炼神器完全回收<color=#44c2ebff>[YYY]</color> 个蟠桃";
        tmp = tmp.Replace("[XXX]", adi.salvageCost.ToString());
        tmp = tmp.Replace("[YYY]", adi.totalRelicsSpent.ToString());
        tipText.text = tmp;
    }

    void sellFun()
    {
        // The button's screen position is converted to world space and saved, presumably as the
        // origin for the sell effect.
        GameConst.artifactSpawnPoint = sellBtn.transform.position;
        GameConst.artifactSpawnPoint = Camera.main.ScreenToWorldPoint(GameConst.artifactSpawnPoint);

        string tmp = "花费<color=#44c2ebff>[XXX]</color>个元宝,获得<color=#44c2ebff>[YYY]</color> 个蟠桃，本神器将消失。";
        tmp = tmp.Replace("[XXX]", adi.salvageCost.ToString());
        tmp = tmp.Replace("[YYY]", adi.totalRelicsSpent.ToString());
        UIManager.showMessageBox1("提示信息", tmp, callBack, null, true);
        // The panel is removed right after the message box opens, while callBack still uses the
        // stored adi.
        UIManager.removeUI("ui/artifactUI/ArtifactInfoUI");
    }

    void callBack(object tmp)
    {
        int cost = adi.salvageCost;
        // Diamonds are cast to int before the comparison with the salvage cost.
        if ((int)PlayerManager.instance.currentDataInfo.diamonds >= cost)
        {
            ArtifactProxy proxy = NetManager.getProxyByName("artifactProxy") as ArtifactProxy;
            proxy.sendSell((int)adi.id, cost);
        }
        else
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
        }
    }

    void closeFun()
    {
        UIManager.removeUI("ui/artifactUI/ArtifactInfoUI");
    }

    void Update()
    {
    }
}
