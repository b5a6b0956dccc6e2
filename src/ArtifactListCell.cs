/*
 * Drives one row of an artifact list. updateData stores the row's ArtifactDataInfo through the
 * base ListCell and records button rectangles with NewPlayerHelpManager. refreshView then draws
 * either an empty buy slot, when info.info is null, or an owned artifact with its level, bonuses
 * and level-up cost. Clicks call ArtifactManager to buy or level up and redraw at once, while the
 * static money and artifact-attribute events from ActionManager trigger redraws from elsewhere.
 * Handlers are added in Start and removed in OnDestroy so the static events stop calling this cell
 * once it is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ArtifactListCell : ListCell
{
    public Text lvBtnText;
    public Image artifactNewImage;
    public Text nameText;
    public Text lvText;
    public Text damageText;
    public Text damageText1;
    public Button lvUpBtn;
    public Button buyBtn;
    public Button artifactPicBtn;//法宝图鉴
    public Button infoBtn; //法宝的信息
    public Image headImage;
    public Image coinImage;
    public Text nextCostText;
    public Text nextDamageText;
    public ArtifactStarCellUI starUI;
    public Image bg;
    public Image starImage;
    public Text buyText;

    public Image whiteBg;

    string _iconPath = string.Empty;
    string _lvPath = string.Empty;

    static float totalTime = 0.25f;

    float refreshTime;

    void Awake()
    {
        // Starts hidden so the activeSelf comparison in refreshView begins from a known state and
        // the pulse tween is added only on the first switch to visible.
        artifactNewImage.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        ActionManager.moneyChangeEvent -= moneyChangeEvent;
        ActionManager.artifactAttributeChangeEvent -= artifactAttrChangeEvent;
    }

    void Start()
    {
        lvUpBtn.onClick.AddListener(lvUpFun);
        buyBtn.onClick.AddListener(buyFun);
        infoBtn.onClick.AddListener(infoFun);
        artifactPicBtn.onClick.AddListener(artifactPicFun);
        ActionManager.moneyChangeEvent += moneyChangeEvent;
        ActionManager.artifactAttributeChangeEvent += artifactAttrChangeEvent;
    }

    /// <summary>
    /// Redraws only when the changed id matches this row's artifact, so other rows ignore the
    /// event.
    /// </summary>
    void artifactAttrChangeEvent(int id)
    {
        if (data == null)
            return;
        ArtifactDataInfo item = data as ArtifactDataInfo;
        if (id == (int)item.id)
        {
            refreshView();
        }
    }

    /// <summary>
    /// Redraws for type codes 0 and 3 only; refreshView then rereads the player's relics to enable
    /// or disable the level-up button and the shown purchase price.
    /// </summary>
    void moneyChangeEvent(int type)
    {
        if (data == null)
            return;
        if (type == 0 || type == 3)
            refreshView();
    }


    void artifactPicFun()
    {
        UIManager.showUI("ui/artifactUI/ArtifactPicUI");
    }


    void infoFun()
    {
        ArtifactDataInfo info = this.data as ArtifactDataInfo;
        if (info == null)
            return;
        if (info.info == null)
            return;
        // showUI must run first so that getUI finds the opened panel, whose component then
        // receives this row's data.
        UIManager.showUI("ui/artifactUI/ArtifactInfoUI");
        GameObject gameObject = UIManager.getUI("ui/artifactUI/ArtifactInfoUI");
        ArtifactInfoUI artifactInfo = gameObject.GetComponent<ArtifactInfoUI>();
        artifactInfo.setData(info);

    }

    /// <summary>
    /// 获取自己的相关属性数据并赋值
    /// </summary>
    public override void updateData(int index, object data)
    {
        // The base call stores the data read below; the remaining steps only record screen
        // rectangles used by NewPlayerHelpManager.
        base.updateData(index, data);
        ArtifactDataInfo info = this.data as ArtifactDataInfo;

        if (info == null)
            return;
        // An empty slot registers its buy button rectangle under both keys 11 and 15 and stops, so
        // no info-button rectangle is added for it.
        if (info.info == null)
        {
            Canvas canvas = GetComponentInParent<Canvas>();

            RectTransform rect = buyBtn.GetComponent<RectTransform>();

            Rect r = NewPlayerHelpManager.instance.GetCanvasRect(rect, canvas);

            NewPlayerHelpManager.instance.btnRectHelp.addRect(11, r);

            NewPlayerHelpManager.instance.btnRectHelp.addRect(15, r);

            return;
        }
        // Only the row at index 1 that holds an owned artifact registers its info button under key
        // 12.
        if (index == 1)
        {
            Canvas canvas = GetComponentInParent<Canvas>();

            RectTransform rect = infoBtn.GetComponent<RectTransform>();

            Rect r = NewPlayerHelpManager.instance.GetCanvasRect(rect, canvas);

            NewPlayerHelpManager.instance.btnRectHelp.addRect(12, r);

        }
    }

    void buyFun()
    {


        ArtifactDataInfo info = this.data as ArtifactDataInfo;
        if (info == null)
            return;
        // Buying is possible only from the empty slot; on an owned artifact the click does
        // nothing.
        if (info.info == null)
        {

            ArtifactManager.BuyArtifact();
            refreshView();
        }

    }

    void lvUpFun()
    {

        ArtifactDataInfo info = this.data as ArtifactDataInfo;
        if (info == null)
            return;
        // The view is redrawn right after the call whether or not the level-up went through, so
        // cost, level and button state show ArtifactManager's current values.
        ArtifactManager.LevelUp((int)info.id);

        refreshView();
    }

    protected override void refreshView()
    {

        ArtifactDataInfo info = this.data as ArtifactDataInfo;
        if (info == null)
            return;

        // Empty slot: hides every owned-artifact detail, makes the background transparent and
        // shows the buy and collection buttons with the next artifact's price.
        if (info.info == null)
        {
            starImage.gameObject.SetActive(false);
            headImage.gameObject.SetActive(false);

            bg.color = new Color(1f, 1f, 1f,0);
            nameText.gameObject.SetActive(false);
            lvText.gameObject.SetActive(false);
            damageText.gameObject.SetActive(false);
            damageText1.gameObject.SetActive(false);
            infoBtn.gameObject.SetActive(false);
            whiteBg.gameObject.SetActive(false);

            bool showNewImage = ArtifactManager.getShowNewImage();

            // The marker is toggled only when its state differs from
            // ArtifactManager.getShowNewImage(), so repeated redraws do not restart or stack the
            // pulse.
            if (artifactNewImage.gameObject.activeSelf != showNewImage)
            {
                artifactNewImage.gameObject.SetActive(showNewImage);
                if (artifactNewImage.gameObject.activeSelf)
                {
                    // Reuses an existing tween if present; otherwise ScaleTo adds one scaling to
                    // 1.2 over 0.5 seconds, and setting pingPong on it makes the marker pulse back
                    // and forth.
                    iTween tw = artifactNewImage.gameObject.GetComponent<iTween>();
                    if (tw == null)
                    {
                        iTween.ScaleTo(artifactNewImage.gameObject, new Vector3(1.2f, 1.2f, 0f), 0.5f);
                        tw = artifactNewImage.gameObject.GetComponent<iTween>();
                    }
                    if (tw)
                    {
                        tw.loopType = iTween.LoopType.pingPong;
                    }
                }
            }


            lvUpBtn.gameObject.SetActive(false);
            buyBtn.gameObject.SetActive(true);
            artifactPicBtn.gameObject.SetActive(true);
            starUI.gameObject.SetActive(false);
            buyText.text = StringUtil.ShowDoubleInShortString(ArtifactManager.NextArtifactCost);

            return;
        }

        starImage.gameObject.SetActive(true);
        headImage.gameObject.SetActive(true);
        string iconPath = "images/icon/artifact/" + info.id;

        headImage.sprite = SpriteManager.instance.getArtifactSpriteByKey((int)info.id);
        whiteBg.gameObject.SetActive(true);

        bg.color = new Color(1f, 1f, 1f,1f);

        starUI.gameObject.SetActive(true);
        artifactNewImage.gameObject.SetActive(false);
        nameText.gameObject.SetActive(true);
        lvText.gameObject.SetActive(true);
        damageText.gameObject.SetActive(true);
        damageText1.gameObject.SetActive(true);
        infoBtn.gameObject.SetActive(true);

        lvUpBtn.gameObject.SetActive(true);
        buyBtn.gameObject.SetActive(false);
        artifactPicBtn.gameObject.SetActive(false);

        // The star frame sprite path depends on star level; _lvPath caches the last loaded path so
        // ResLoader is called only when the level changes, and a failed load keeps the old sprite
        // but still records the path.
        iconPath = "images/ui/artifact" + info.info.starLevel;
        if (_lvPath != iconPath)
        {

            Sprite sprite = ResLoader.load<Sprite>(iconPath);

            if (sprite != null)
            {
                starImage.type = Image.Type.Sliced;
                starImage.sprite = sprite;
            }
            _lvPath = iconPath;
        }

        starUI.setLevel(info.info.starLevel);

        lvBtnText.text = "等级提升";
        nameText.text = info.info.name;
        lvText.text = "LV.<color=#34ABE3>" + info.level + "</color>" ;

        //根据法宝id进行判定，显示不同的buff提升字眼
        string languageKey = "ARTIFACT_EFFECT_" + info.id;
        string bufferType = UILanguage.getLanguage(languageKey);

        // Bonuses are fractions shown as rounded percents, e.g. totalBonus 0.254 becomes "25",
        // then "+25" because it is positive; a negative value keeps its own minus sign and zero
        // gets no sign.
        string totalBonus = Mathf.Round(info.totalBonus * 100).ToString();
        string bonusPerLevel = Mathf.Round((float)info.bonusPerLevel * 100).ToString();

        if (info.totalBonus > 0)
        {
            totalBonus = "+" + totalBonus;
            bonusPerLevel = "+" + bonusPerLevel;
        }
        // A per-artifact language entry names the effect; if the lookup returns an empty string
        // the raw buffType is shown instead, after the same "+25% " prefix.
        if (bufferType != string.Empty)
        {
            bufferType = totalBonus + "% " + bufferType;
        }
        else
        {
            bufferType = totalBonus + "% " + info.buffType;
        }


        damageText.text = bufferType;
        damageText1.text = "+" + Mathf.Round((float)info.totalDamageBonus * 100).ToString() + "% 所有攻击力";
        nextCostText.text = StringUtil.ShowDoubleInShortString(info.levelUpCost);
        // The next-level gain keeps one decimal, e.g. nextDamageBonus 0.015 shows "+1.5% ".
        nextDamageText.text = "+" + ((float)info.nextDamageBonus * 100).ToString("0.0") + "% ";

        // Level-up is enabled only when relics cover levelUpCost and the artifact is below its max
        // level; otherwise the button stays disabled.
        lvUpBtn.interactable = false;

        if ((double)PlayerManager.instance.currentDataInfo.relics >= info.levelUpCost && info.AtMaxLevel == false)
        {
            lvUpBtn.interactable = true;
        }

        // At max level the button label, cost and next gain overwrite the values set above, so
        // this block must stay last.
        if (info.AtMaxLevel)
        {
            lvBtnText.text = "最高等级";
            nextCostText.text = "0";
            nextDamageText.text = string.Empty;
        }

    }

}
