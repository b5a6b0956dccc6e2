/*
 * A list row that shows and acts on one of four entry kinds carried in PlayerListData: the
 * player's own level-up, an active skill, a gold rebirth and a diamond rebirth. refreshView
 * redraws every widget from the entry type and the live values in PlayerManager. It runs again
 * after each click and whenever an ActionManager event that concerns the row arrives. A click on
 * the level-up button buys one level, while a hold (through PressEventTrigger) or a quick repeat
 * click opens the ten and hundred buttons, which a restartable two-second coroutine hides again.
 * The _isPress flag links a hold to the click that ends it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using gameRes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Row model where type decides which fields matter: player rows read pdi, skill rows read asdi,
/// and the two rebirth rows read neither.
/// </summary>
public class PlayerListData
{
    public PlayerListDataType type;
    public PlayerDataInfo pdi;
    public ActiveSkillDataInfo asdi;
}

public class PlayerListCell : ListCell
{

    public Text skillDesc;

    public Image playerNewImage;

    public Text nameText;

    public Text lvText;

    public Text lvLabel;

    public Text damageText;

    public Text damageLabel;

    public Text decText;

    public Button lvUpBtn;

    /// <summary>
    /// Taken in Start from the level-up button's own GameObject; its press event fires while the
    /// button is held and opens the ten and hundred buttons.
    /// </summary>
    private PressEventTrigger lvUpPressBtn;

    public Button tenBtn;

    public Button hundredBtn;

    public Text tenCostText;

    public Text hundredCostText;

    public Image headImage;

    public Text nextCostText;

    public Text nextDamageText;

    public Image coinImage;

    public Text lvBtnLabel;

    public Button statistcsBtn;

    public Image playerIconEffect;

    public Sprite diamondSalvageSprite;

    private string _skillIconPath = string.Empty;

    private float refreshTime;

    /// <summary>
    /// Real time of the previous level-up click. It is 0 until the first click, which lvUpFun
    /// treats as now, so even the first click counts as a quick repeat.
    /// </summary>
    private float clickTime;

    private SpriteState _gray;

    private SpriteState _onSprite;

    /// <summary>
    /// Set when the ten or hundred button is opened, so the button click that ends a hold does not
    /// also buy a level; lvUpFun clears it after each click that gets through its checks.
    /// </summary>
    private bool _isPress;

    private static float totalTime = 0.25f;

    /// <summary>
    /// Animator of the player icon effect; it starts disabled and refreshView turns it on only for
    /// the player row.
    /// </summary>
    private Animator _animator;


    void Awake()
    {
        _animator = playerIconEffect.gameObject.GetComponent<Animator>();
        _animator.enabled = false;
    }

    /// <summary>
    /// Removes the four static ActionManager handlers added in Start; a static event keeps its
    /// delegates, so without this it would keep calling into a destroyed cell.
    /// </summary>
    void OnDestroy()
    {
        ActionManager.playerAttributeChangeEvent -= playerAttrChangeEvent;
        ActionManager.ActiveSkillChangeEvent -= skillAttrChangeEvent;
        ActionManager.moneyChangeEvent -= moneyChangeEvent;
        ActionManager.changePlayerNameReturnEvent -= refreshNameTextFun;
    }

    /// <summary>
    /// Wires the buttons and subscribes to change events once per cell. The ten and hundred buttons
    /// start hidden and only refreshTenAndHundredBtn shows them. lvUpBtn must carry a
    /// PressEventTrigger, or adding the press listener throws a NullReferenceException.
    /// </summary>
    void Start()
    {
        lvUpPressBtn = lvUpBtn.gameObject.GetComponent<PressEventTrigger>();

        tenBtn.gameObject.SetActive(false);
        hundredBtn.gameObject.SetActive(false);

        lvUpBtn.onClick.AddListener(lvUpFun);
        lvUpPressBtn.press.AddListener(pressFun);
        tenBtn.onClick.AddListener(tenFun);
        hundredBtn.onClick.AddListener(hundredFun);
        statistcsBtn.onClick.AddListener(showStatistcsFun);

        _gray = new SpriteState();

        _onSprite = tenBtn.spriteState;
        
        _gray.disabledSprite = _onSprite.disabledSprite;
        _gray.pressedSprite = _onSprite.disabledSprite;
        _gray.highlightedSprite = _onSprite.highlightedSprite;

        // Subscribed here and removed only in OnDestroy, so a cell keeps receiving events while it
        // is disabled.
        ActionManager.playerAttributeChangeEvent += playerAttrChangeEvent;
        ActionManager.ActiveSkillChangeEvent += skillAttrChangeEvent;
        ActionManager.moneyChangeEvent += moneyChangeEvent;
        ActionManager.changePlayerNameReturnEvent += refreshNameTextFun;

    }

    /// <summary>
    /// Only the player row reacts, since its nameText shows pdi.name.
    /// </summary>
    private void refreshNameTextFun()
    {
        // Events can arrive before updateData has set data, so each handler returns on null.
        if (data == null)
        {
            return;
        }

        PlayerListData tmpData = data as PlayerListData;
            
        if (tmpData.type == PlayerListDataType.player)
        {
            refreshView();
        }
    }

    private void showStatistcsFun()
    {
        UIManager.showUI("ui/statisticsUI/statisticsUI");
    }

    private void moneyChangeEvent(int type)
    {
        if (data == null)
        {
            return;
        }
        // Only money change types 0 and 1 redraw the row; other values are ignored.
        if (type == 0 || type == 1)
        {
            refreshView();
        }
    }

    private void skillAttrChangeEvent(int skillId)
    {
        if (data == null)
        {
            return;
        }

        PlayerListData tmpData = data as PlayerListData;

        // Only the skill row whose ID matches the changed skill redraws, so one skill change does
        // not redraw every skill row.
        if (tmpData.type == PlayerListDataType.skillType && tmpData.asdi.skillID == skillId)
        {
            refreshView();
        }
    }

    private void playerAttrChangeEvent()
    {
        if (data == null)
        {
            return;
        }

        PlayerListData tmpData = data as PlayerListData;
        
        // Every row type redraws on a player change, since costs, levels and unlock checks all
        // read the current player data.
        refreshView();
    }

    void OnDisable()
    {
        // Unity stops a GameObject's coroutines when it is deactivated, so timeOutHideBtn would
        // never fire; hiding the buttons here stops them from showing up still open when the row
        // comes back.
        if (!this.gameObject.activeInHierarchy)
        {
            hideTenAndHundredBtn();
        }
    }

    /// <summary>
    /// Expects a PlayerListData. After the base class stores it, the canvas rect of the level-up
    /// button is registered with NewPlayerHelpManager, under key 2 for the player row and key 5 for
    /// the row of skill 903. Other rows register nothing. It runs on every data update, so the rect
    /// follows the cell to its current row.
    /// </summary>
    public override void updateData(int index, object data)
    {
        base.updateData(index, data);

        PlayerListData tmpData = this.data as PlayerListData;

        if (tmpData.type == PlayerListDataType.player)
        {
            Canvas parentCanvas = this.GetComponentInParent<Canvas>();
            RectTransform tRectTransform = lvUpBtn.GetComponent<RectTransform>();
            Rect rect = NewPlayerHelpManager.instance.GetCanvasRect(tRectTransform, parentCanvas);
            NewPlayerHelpManager.instance.btnRectHelp.addRect(2, rect);
        }
        else if(tmpData.type == PlayerListDataType.skillType)
        {
            ActiveSkillDataInfo tAsdi = tmpData.asdi;

            if (tAsdi.skillID == 903)
            {
                Canvas parentCanvas = this.GetComponentInParent<Canvas>();
                RectTransform tRectTransform = lvUpBtn.GetComponent<RectTransform>();
                Rect rect = NewPlayerHelpManager.instance.GetCanvasRect(tRectTransform, parentCanvas);
                NewPlayerHelpManager.instance.btnRectHelp.addRect(5, rect);
            }
        }
    }

    public void hideTenAndHundredBtn()
    {
        tenBtn.gameObject.SetActive(false);
        hundredBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Buys ten levels for the player row; other row types only get a redraw. Afterwards the row is
    /// redrawn, the two-second hide timer restarts and both buttons are checked again against the
    /// gold that is left, which can hide one or both.
    /// </summary>
    private void tenFun()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }

        if (tmpData.type == PlayerListDataType.player)
        {
            PlayerDataInfo pdi = tmpData.pdi;
            if (PlayerManager.instance.currentDataInfo.gold >= PlayerManager.instance.currentDataInfo.nextUpgradeCost)
            {
                PlayerManager.instance.UpgradePlayer(10);
            }
        }
        refreshView();
        // StopCoroutine with a string only stops coroutines started with that same string, so both
        // calls must keep the string form and the exact method name. Together they restart the
        // countdown instead of running a second one.
        StopCoroutine("timeOutHideBtn");
        StartCoroutine("timeOutHideBtn");

        refreshTenAndHundredBtn();
    }

    /// <summary>
    /// Same flow as tenFun, but for a hundred levels.
    /// </summary>
    private void hundredFun()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }

        if (tmpData.type == PlayerListDataType.player)
        {
            PlayerDataInfo pdi = tmpData.pdi;
            if (PlayerManager.instance.currentDataInfo.gold >= PlayerManager.instance.currentDataInfo.nextUpgradeCost)
            {
                PlayerManager.instance.UpgradePlayer(100);
            }
        }
        refreshView();
        StopCoroutine("timeOutHideBtn");
        StartCoroutine("timeOutHideBtn");

        refreshTenAndHundredBtn();
    }


    /// <summary>
    /// Called by PressEventTrigger while the level-up button is held.
    /// </summary>
    private void pressFun()
    {
        refreshTenAndHundredBtn();
    }

    /// <summary>
    /// Shows the ten and hundred buttons based on how many levels the current gold can buy. Ten
    /// appears at one level or more and hundred at ten or more. Each is tinted gray when the full
    /// batch is out of reach and white when it is affordable. Example: 7 affordable levels show ten
    /// in gray and hide hundred; 25 show ten in white and hundred in gray; 120 show both in white.
    /// </summary>
    private void refreshTenAndHundredBtn()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }

        if (tmpData.type != PlayerListDataType.player)
        {
            return;
        }

        int canLevel = PlayerManager.instance.currentDataInfo.GetNumLevelsToUnlockByGivenGoldAmount(PlayerManager.instance.currentDataInfo.gold);
        if (canLevel >= 1)
        {
            tenBtn.gameObject.SetActive(true);
            // The label always shows the full ten-level price, even while the button is gray.
            tenCostText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.GetUpgradeCostByMultiLevels(10));
            if (canLevel < 10)
            {
                // CrossFadeColor with ignoreTimeScale set to true keeps the 0.1 second fade
                // running when the time scale is changed or zero.
                tenBtn.targetGraphic.CrossFadeColor(Color.gray, 0.1f, true, true);
            }
            else
            {
                tenBtn.targetGraphic.CrossFadeColor(Color.white, 0.1f, true, true);
            }
        }
        else
        {
            tenBtn.gameObject.SetActive(false);
        }


        if (canLevel >= 10)
        {
            hundredBtn.gameObject.SetActive(true);
            hundredCostText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.GetUpgradeCostByMultiLevels(100));
            if (canLevel < 100)
            {
                hundredBtn.targetGraphic.CrossFadeColor(Color.gray, 0.1f, true, true);
            }
            else
            {
                hundredBtn.targetGraphic.CrossFadeColor(Color.white, 0.1f, true, true);
            }
        }
        else
        {
            hundredBtn.gameObject.SetActive(false);
        }

        // Opening either button marks the hold as handled and restarts the two-second hide timer.
        if (tenBtn.gameObject.activeSelf || hundredBtn.gameObject.activeSelf)
        {
            _isPress = true;
            StopCoroutine("timeOutHideBtn");
            StartCoroutine("timeOutHideBtn");
        }
    }

    /// <summary>
    /// Hides both buttons two seconds after the latest restart. The callers start it by name, so
    /// renaming this method breaks them without a compile error.
    /// </summary>
    private IEnumerator timeOutHideBtn()
    {
        yield return new WaitForSeconds(2f);
        tenBtn.gameObject.SetActive(false);
        hundredBtn.gameObject.SetActive(false);
    }


    private void hideBtn()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }

        if (tmpData.type != PlayerListDataType.player)
        {
            return;
        }

        if (PlayerManager.instance.currentDataInfo.gold < PlayerManager.instance.currentDataInfo.nextUpgradeCost)
        {
            tenBtn.gameObject.SetActive(false);
        }

        int canLevel = PlayerManager.instance.currentDataInfo.GetNumLevelsToUnlockByGivenGoldAmount(PlayerManager.instance.currentDataInfo.gold);
        if (canLevel < 10)
        {
            hundredBtn.gameObject.SetActive(false);
        }

        if (!tenBtn.gameObject.activeSelf && !hundredBtn.gameObject.activeSelf)
        {
            StopCoroutine("timeOutHideBtn");
        }
    }

    /// <summary>
    /// Handles a click on the main button, whose meaning depends on row type. Player: one level
    /// when gold covers the next cost and the click does not end a hold. Skill: once the player
    /// level reaches the skill's required level and gold covers the cost, the gold is spent, the
    /// skill upgraded and the new level reported. Gold rebirth opens the rebirth UI, and diamond
    /// rebirth sends a new-game request.
    /// </summary>
    private void lvUpFun()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }
        if (tmpData.type == PlayerListDataType.player)
        {
            PlayerDataInfo pdi = tmpData.pdi;
            if (PlayerManager.instance.currentDataInfo.gold < PlayerManager.instance.currentDataInfo.nextUpgradeCost)
            {
                // An unaffordable click returns before the quick-click check, the _isPress reset
                // and the redraw below.
                return;
            }
            if (!_isPress)
            {
                PlayerManager.instance.UpgradePlayer(1);
            }
        }
        else if (tmpData.type == PlayerListDataType.skillType)
        {
            ActiveSkillDataInfo asdi = tmpData.asdi;
            if (PlayerManager.instance.currentDataInfo.playerLevel >= asdi.requiredLevel)
            {
                double upgradeCost = asdi.GetNextUpgradeCost();
                if (PlayerManager.instance.currentDataInfo.gold < upgradeCost)
                {
                    return;
                }
                PlayerManager.instance.currentDataInfo.SpendGold(upgradeCost);
                // Gold is spent before UpgradeSkill runs, and skillLevel is read after it, so
                // BattleManager gets the new level.
                asdi.UpgradeSkill();

                BattleManager.instance.addLevelUpToList(pritanex.game.ModelType.SKILL, (int)asdi.skillID, (int)asdi.skillLevel, 0d);
            }
        }
        else if (tmpData.type == PlayerListDataType.salvage)
        {
            GameControl.rebirthType = 2;
            UIManager.showUI("ui/rebirthUI/rebirthUI");
        }
        else if (tmpData.type == PlayerListDataType.diamondSalvage)
        {
            // No diamond check happens here; refreshView only makes the button clickable at 1000
            // diamonds or more.
            NewGameProxy proxy = NetManager.getProxyByName("newGameProxy") as NewGameProxy;
            proxy.sendNewGame(true);
        }

        // Quick-click detection: two clicks less than one real second apart open the ten and
        // hundred buttons, unless the click ends a hold. realtimeSinceStartup is not affected by
        // time scale.
        if (clickTime == 0)
        {
            clickTime = Time.realtimeSinceStartup;
        }

        if (Time.realtimeSinceStartup - clickTime < 1f && !_isPress)
        {
            refreshTenAndHundredBtn();
        }

        clickTime = Time.realtimeSinceStartup;

        // Reset after each click that reaches this point, so the next click buys a level as usual.
        _isPress = false;

        refreshView();
    }

    /// <summary>
    /// Redraws the row for its type. Each branch sets visibility, labels, cost, icon and button
    /// state, so values left by a previous row type are overwritten.
    /// </summary>
    protected override void refreshView()
    {
        PlayerListData tmpData = data as PlayerListData;
        if (tmpData == null)
        {
            return;
        }

        // Hidden first; the player and skill branches show it again only when their condition
        // holds.
        playerNewImage.gameObject.SetActive(false);

        if (tmpData.type == PlayerListDataType.player)
        {
            playerIconEffect.enabled = true;
            _animator.enabled = true;
            skillDesc.text = string.Empty;
            PlayerDataInfo pdi = tmpData.pdi;
            headImage.gameObject.SetActive(true);
            headImage.sprite = SpriteManager.instance.getHeroSpriteByKey(1000);
            statistcsBtn.interactable = true;
            nameText.text = pdi.name;
            lvText.text = pdi.playerLevel.ToString();
            damageLabel.text = "DMG:";
            damageText.text = StringUtil.ShowDoubleInShortString(pdi.currentDamage);
            lvBtnLabel.text = "等级提升";
            nextCostText.text = StringUtil.ShowDoubleInShortString(pdi.nextUpgradeCost);
            nextDamageText.text = StringUtil.ShowDoubleInShortString(pdi.nextLevelDMGDiff);
            nextCostText.gameObject.SetActive(true);
            nextDamageText.gameObject.SetActive(true);
            coinImage.gameObject.SetActive(true);
            decText.gameObject.SetActive(false);
            // Clickable only when the gold in pdi covers the next upgrade cost.
            lvUpBtn.interactable = pdi.gold >= PlayerManager.instance.currentDataInfo.nextUpgradeCost;
            coinImage.sprite = SpriteManager.instance.goldSprite;
            // The badge appears for a first-time player at level 20 or below whenever the next
            // level is affordable.
            if (GameControl.isFirstPlayer && PlayerManager.instance.currentDataInfo.playerLevel <= 20)
            {
                bool isNew = PlayerManager.instance.currentDataInfo.gold >= PlayerManager.instance.currentDataInfo.nextUpgradeCost;
                playerNewImage.gameObject.SetActive(isNew);
                if (playerNewImage.gameObject.activeSelf)
                {
                    // iTween.ScaleTo adds an iTween component, so an existing one is reused rather
                    // than a new tween being started on each redraw. pingPong then makes the scale
                    // swing back and forth.
                    iTween newTween = playerNewImage.gameObject.GetComponent<iTween>();
                    if (newTween == null)
                    {
                        iTween.ScaleTo(playerNewImage.gameObject, new Vector3(1.2f, 1.2f, 0), 0.5f);
                        newTween = playerNewImage.gameObject.GetComponent<iTween>();
                    }

                    if (newTween)
                    {
                        newTween.loopType = iTween.LoopType.pingPong;
                    }
                }
            }
        }
        else if (tmpData.type == PlayerListDataType.skillType)
        {
            ActiveSkillDataInfo asdi = tmpData.asdi;
            playerIconEffect.enabled = false;
            _animator.enabled = false;
            headImage.gameObject.SetActive(true);
            headImage.sprite = SpriteManager.instance.getPlayerSkillSprite(asdi.skillID);
            statistcsBtn.interactable = false;
            nameText.text = asdi.GetLocalizedName();
            lvText.text = asdi.skillLevel.ToString();
            damageLabel.text = string.Empty;
            damageText.text = string.Empty;
            skillDesc.text = asdi.GetDescription();
            nextCostText.text = StringUtil.ShowDoubleInShortString(asdi.GetNextUpgradeCost());

            // Values below 1 are shown as fractions: 0.15 shows "+15%" (f0 rounds), while 2.5 goes
            // through the short-number format.
            if (asdi.upgradeMagnitude < 1)
            {
                nextDamageText.text = "+" + ((float)asdi.upgradeMagnitude * 100).ToString("f0") + "%";
            }
            else
            {
                nextDamageText.text = "+" + StringUtil.ShowDoubleInShortString(asdi.upgradeMagnitude);
            }

            nextCostText.gameObject.SetActive(true);
            nextDamageText.gameObject.SetActive(true);
            coinImage.gameObject.SetActive(true);
            decText.gameObject.SetActive(false);
            double upgradeCost = asdi.GetNextUpgradeCost();
            // Disabled by default; it is enabled only when the player level reaches requiredLevel
            // and the gold covers the next cost.
            lvUpBtn.interactable = false;
            playerNewImage.gameObject.SetActive(false);
            lvBtnLabel.text = "等级提升";
            coinImage.sprite = SpriteManager.instance.goldSprite;

            if (PlayerManager.instance.currentDataInfo.playerLevel >= asdi.requiredLevel)
            {
                if (PlayerManager.instance.currentDataInfo.gold >= upgradeCost)
                {
                    lvUpBtn.interactable = true;
                    // An affordable skill at level 0 gets the pulsing badge.
                    if (asdi.skillLevel == 0)
                    {
                        playerNewImage.gameObject.SetActive(true);
                        if (playerNewImage.gameObject.activeSelf)
                        {
                            iTween newTween = playerNewImage.gameObject.GetComponent<iTween>();
                            if (newTween == null)
                            {
                                iTween.ScaleTo(playerNewImage.gameObject, new Vector3(1.2f, 1.2f, 0), 0.5f);
                                newTween = playerNewImage.gameObject.GetComponent<iTween>();
                            }

                            if (newTween)
                            {
                                newTween.loopType = iTween.LoopType.pingPong;
                            }
                        }
                    }
                }
                else
                {
                    // A level-0 skill that is unlocked but unaffordable gets the unlock label. One
                    // below its required level gets a label with [XXX] replaced by requiredLevel.
                    if (asdi.skillLevel == 0)
                    {
                        lvBtnLabel.text = "解锁技能";
                    }
                }
            }
            else
            {
                if (asdi.skillLevel == 0)
                {
                    string tStr = "达到[XXX]级解锁";
                    tStr = tStr.Replace("[XXX]", asdi.requiredLevel.ToString());

                    lvBtnLabel.text = tStr;
                }
            }
        }
        else if (tmpData.type == PlayerListDataType.salvage)
        {
            playerIconEffect.enabled = false;
            _animator.enabled = false;
            statistcsBtn.interactable = false;
            skillDesc.text = string.Empty;
            headImage.gameObject.SetActive(false);
            nameText.text = "涅槃";
            lvText.text = string.Empty;
            lvLabel.text = string.Empty;
            damageLabel.text = string.Empty;
            damageText.text = string.Empty;
            decText.text = "使用涅槃转生，即可获得能用来换取神器的蟠桃";
            nextCostText.gameObject.SetActive(false);
            nextDamageText.gameObject.SetActive(false);
            coinImage.gameObject.SetActive(false);
            decText.gameObject.SetActive(true);
            
            // The gold rebirth unlocks at GameServerVars.unlockPrestigeLevel; below that, the
            // label shows that level number.
            if (PlayerManager.instance.currentDataInfo.playerLevel >= GameServerVars.unlockPrestigeLevel)
            {
                lvUpBtn.interactable = true;
                lvBtnLabel.text = "涅槃";
            }
            else
            {
                lvBtnLabel.text = GameServerVars.unlockPrestigeLevel + "级";
                lvUpBtn.interactable = false;
            }
            coinImage.sprite = SpriteManager.instance.goldSprite;
        }
        else if (tmpData.type == PlayerListDataType.diamondSalvage)
        {
            playerIconEffect.enabled = false;
            _animator.enabled = false;
            statistcsBtn.interactable = false;
            skillDesc.text = string.Empty;
            headImage.gameObject.SetActive(true);
            headImage.sprite = this.diamondSalvageSprite;
            nameText.text = "元宝涅槃";
            lvText.text = string.Empty;
            lvLabel.text = string.Empty;
            damageLabel.text = string.Empty;
            damageText.text = string.Empty;
            string tStr = "以最高关卡数[XXX]直接涅槃，获得[YYY]蟠桃";
            // The placeholders are filled with maxStage and with the relic count GameControl
            // computes for that stage, formatted with no decimals.
            tStr = tStr.Replace("[XXX]", BattleManager.instance.maxStage.ToString());
            tStr = tStr.Replace("[YYY]", GameControl.GetPrestigeRelicCount(BattleManager.instance.maxStage).ToString("0"));
            decText.text = tStr;
            nextCostText.text = "1000";
            nextCostText.gameObject.SetActive(true);
            nextDamageText.gameObject.SetActive(false);
            coinImage.gameObject.SetActive(true);
            decText.gameObject.SetActive(true);
            coinImage.sprite = SpriteManager.instance.diamondSprite;

            // The 1000 matches the price set in nextCostText. The label is the same in both
            // branches; only whether the button can be clicked changes.
            if (PlayerManager.instance.currentDataInfo.diamonds >= 1000)
            {
                lvUpBtn.interactable = true;
                lvBtnLabel.text = "元宝涅槃";
            }
            else
            {
                lvBtnLabel.text = "元宝涅槃";
                lvUpBtn.interactable = false;
            }
        }
    }
}
