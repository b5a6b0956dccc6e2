/*
 * Drives one row of the hero list: it shows the hero's level, damage, costs and state, and turns
 * clicks on the main button into a summon, a skill unlock, a single-level upgrade or a revive.
 * Holding the main button, or clicking it again within a second, reveals the 10- and 100-level
 * buttons, which hide two seconds after the last use. The static selectedTenBtn/selectedHundredBtn
 * pair records which row is showing those buttons, so opening them on another row hides them on
 * this one. Money and hero-attribute events from ActionManager call refreshView, which also hands
 * the hero to HeroSkillPanelUI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using pritanex.game;
using System;

public class HeroListCell:ListCell
{
    public Text lvUpText;
    public Button weaponBtn;
    public Button infoBtn;

    public Image heroNewImage;

    public Text nameText;
    public Text lvText;
    public Text lvLabel;
    public Text damageText;
    public Text damageLabel;
    public Text decText;
    
    public Button lvUpBtn;
    public Button tenBtn;
    public Button hundredBtn;

    public Text tenCostText;
    public Text hundredCostText;

	public Image listCellBg;
	public Image headImage;

	public Text nextCostText;
    public Text nextDamageText;

	public Image coinImage;
	public Image diamondImage;

    public Image image1000;

    public HeroSkillPanelUI heroSkillPanel;

    public Sprite redSprite;
    public Sprite normalSprite;

    /// <summary>
    /// Found on lvUpBtn in Start; its press event calls pressFun, which shows the multi-level
    /// buttons instead of upgrading.
    /// </summary>
    private PressEventTrigger lvUpPressBtn;
    
    private float refreshTime;
    /// <summary>
    /// realtimeSinceStartup of the previous main-button click; 0 means the cell has not been
    /// clicked yet.
    /// </summary>
    private float clickTime;
    /// <summary>
    /// Set only when refreshTenAndHundredBtn actually shows a multi-level button, and cleared at
    /// the end of every lvUpFun; while it is set, lvUpFun skips the single-level upgrade.
    /// </summary>
    private bool _isPress;

    private Color _gray = new Color(0.77f, 0.77f, 0.77f, 1f);   //只是一个淡灰色

    //如果同时有10和100按钮，需要更新以下静态变量
	public static Button selectedTenBtn;
	/// <summary>
	/// Static, so every cell shares them: refreshTenAndHundredBtn hides whatever buttons they point
	/// at when another row opens its own, while hideTenAndHundredBtn and OnDestroy clear them only
	/// if they still point at this row's buttons.
	/// </summary>
	public static Button selectedHundredBtn;

	void Awake() {
	}

	static float totalTime = 0.25f;

	// Use this for initialization
	void Start () {
        // Both multi-level buttons start hidden and only appear through refreshTenAndHundredBtn.
        lvUpPressBtn = lvUpBtn.gameObject.GetComponent<PressEventTrigger>();
        tenBtn.gameObject.SetActive(false);
        hundredBtn.gameObject.SetActive(false);

        lvUpBtn.onClick.AddListener(lvUpFun);

        lvUpPressBtn.press.AddListener(pressFun);
        tenBtn.onClick.AddListener(tenFun);
        hundredBtn.onClick.AddListener(hundredFun);
        
        infoBtn.onClick.AddListener(infoFun);
        weaponBtn.onClick.AddListener(weaponFun);

        // These are static events, so OnDestroy must remove the same handlers or they would keep
        // firing on a destroyed cell.
        ActionManager.moneyChangeEvent += moneyChangeEvent;
        ActionManager.heroAttributeChangeEvent += heroAttrChangeEvent;
    }
    
    void OnDestroy() {
        ActionManager.moneyChangeEvent -= moneyChangeEvent;
        ActionManager.heroAttributeChangeEvent -= heroAttrChangeEvent;
        if (selectedTenBtn == tenBtn) selectedTenBtn = null;
        if (selectedHundredBtn == hundredBtn) selectedHundredBtn = null;
    }
    #region 刷新
    void heroAttrChangeEvent(int heroId){
        if (data == null) return;
        HeroDataInfo hdInfo = data as HeroDataInfo;
        // Other heroes' changes are ignored; only this row's hero triggers a redraw.
        if(hdInfo.id == heroId){
            refreshView();
        }
    }
    void moneyChangeEvent(int type){
        if (data == null) return;
        // Only money types 0 and 1 redraw the row; any other type is ignored.
        if(type == 0 || type == 1){
            refreshView();
        }
    }
    public override void updateData(int index,object data){
        base.updateData(index,data);
        HeroDataInfo hdInfo = this.data as HeroDataInfo;
        if(hdInfo == null) return;
        if (hdInfo.info == null) return;
        // For hero id 1001 only, the on-canvas rect of lvUpBtn is registered with
        // NewPlayerHelpManager's btnRectHelp under key 8.
        if (hdInfo.id == 1001) {
            //虚化UI显示特效
            Canvas canvas = GetComponentInParent<Canvas>();
            RectTransform rt = lvUpBtn.GetComponent<RectTransform>();
            Rect rect = NewPlayerHelpManager.instance.GetCanvasRect(rt,canvas);

            NewPlayerHelpManager.instance.btnRectHelp.addRect(8,rect);
        }
    }
    void OnEnable() {
        
    }
    void OnDisable() {
        // activeInHierarchy is false when the GameObject or one of its parents was deactivated, so
        // the buttons are hidden and the static selection is released then, but not when only this
        // component is disabled.
        if (!this.gameObject.activeInHierarchy) hideTenAndHundredBtn();
        
    }
    //武器按钮
    void weaponFun() {
        UIManager.showUI("ui/weaponUI/weaponUI");
    }
    //信息按钮
    void infoFun() {
        HeroDataInfo hdi = data as HeroDataInfo;
        if (hdi == null) return;
        // The panel is shown before it is fetched, and only then is it given the hero.
        UIManager.showUI("ui/heroUI/heroInfoUI");
        GameObject ui = UIManager.getUI("ui/heroUI/heroInfoUI");
        HeroInfoUI hui = ui.GetComponent<HeroInfoUI>();
        hui.setData(hdi);
    }
    //10级按钮
    void tenFun(){
         HeroDataInfo hdi = data as HeroDataInfo;
        if (hdi == null)  {
            return;
        }

        // One level below heroEvolveLevel the multi-level buttons do nothing; at that level the
        // main button offers the evolve step instead.
        if((int)hdi.heroLevel == GameServerVars.heroEvolveLevel - 1){
            return;
        }
        HeroManager.instance.UpgradeHero(hdi.id,10);
		// The level recorded here is read after the upgrade has been applied.
		BattleManager.instance.addLevelUpToList(pritanex.game.ModelType.HERO,hdi.id,(int)hdi.heroLevel,0);
        refreshView();
        // StopCoroutine with a string stops only coroutines started with the same string, so both
        // calls use the name form; together they restart the two-second hide timer.
        StopCoroutine("timeOutHideBtn");
		StartCoroutine("timeOutHideBtn");

        // The purchase has spent gold, so the affordable count and the costs on both buttons are
        // computed again.
        refreshTenAndHundredBtn();
    }
    //100级按钮
    void hundredFun(){
         HeroDataInfo hdi = data as HeroDataInfo;
        if (hdi == null) return;
        // Same guard and steps as tenFun, buying 100 levels.
        if((int)hdi.heroLevel == GameServerVars.heroEvolveLevel - 1){
            return;
        }
        HeroManager.instance.UpgradeHero(hdi.id,100);
		BattleManager.instance.addLevelUpToList(pritanex.game.ModelType.HERO,hdi.id,(int)hdi.heroLevel,0);
        refreshView();
        StopCoroutine("timeOutHideBtn");
		StartCoroutine("timeOutHideBtn");

        refreshTenAndHundredBtn();
    }
    //长按购买的事件为10级按钮和100级按钮的显示
    void pressFun(){
		HeroDataInfo hdi = data as HeroDataInfo;
        bool needShow = true;
        // Locked or dead heroes never get the multi-level buttons from a long press.
        if(hdi.IsUnlocked() == false) {
            needShow = false;
        }else if(hdi.isDead == true){
            needShow = false;
        }
        if(needShow == true){
            refreshTenAndHundredBtn();
        }
        
    }
    //主按钮
    void lvUpFun(){

        HeroDataInfo hdi = data as HeroDataInfo;
        bool needRefresh = true;
        // A dead unlocked hero opens the revive panel, with no gold check, and the multi-level
        // buttons are not offered.
        if(hdi.IsUnlocked() == true && hdi.isDead == true){
            needRefresh = false;
            //复活
            UIManager.showUI("ui/heroUI/heroReviveUI");
            GameObject ui = UIManager.getUI("ui/heroUI/heroReviveUI");
            HeroReviveUI hui = ui.GetComponent<HeroReviveUI>();
            hui.setData(hdi);
        }else{
            // Returning here also skips the click-time bookkeeping and the refresh below.
            if(PlayerManager.instance.currentDataInfo.gold < (double)hdi.nextToBeBoughtSkillCost){
				return;
			}
            if(hdi.IsUnlocked() == true){
                // A pending skill unlock takes priority over levelling; the single level is
                // skipped when _isPress was set by the press path.
                if(hdi.nextToBeBoughtSkill != null)
                    hdi.UnlockNextSkill();
                else if (_isPress == false)
					HeroManager.instance.UpgradeHero(hdi.id, 1);
            }else{
				// Summoning a locked hero leaves the multi-level buttons closed.
				needRefresh = false;
                HeroManager.instance.UnlockHero(hdi);
            }
			BattleManager.instance.addLevelUpToList(pritanex.game.ModelType.HERO,hdi.id,(int)hdi.heroLevel,0);
        }

        // On the first click clickTime becomes now, so the gap is 0 and the buttons open; with
        // clicks at 10.0s and 10.6s the gap of 0.6 opens them, but a click at 12.0s (gap 1.4) does
        // not.
        if(clickTime == 0){
            clickTime = Time.realtimeSinceStartup;
        }

        if(Time.realtimeSinceStartup - clickTime < 1f && _isPress == false && needRefresh == true){
             refreshTenAndHundredBtn();
        }

        clickTime = Time.realtimeSinceStartup;
		// Cleared after every click, so the next plain click upgrades again.
		_isPress = false;

        refreshView();
		
    }
    
    void refreshTenAndHundredBtn(){
        HeroDataInfo hdi = data as HeroDataInfo;
        if (hdi == null) return;
        if(hdi.IsUnlocked() == true && hdi.isDead == true){
            return;
        }
        // times is how many levels the current gold buys; e.g. 7 shows the 10 button grayed and
        // hides the 100 button, 35 shows the 10 button white and the 100 button gray, and 150
        // shows both white.
        int times = hdi.GetNumLevelsToUnlockByGivenGoldAmount( PlayerManager.instance.currentDataInfo.gold );
        if(times >= 1){
            if((int)hdi.heroLevel == GameServerVars.heroEvolveLevel - 1){
                tenBtn.gameObject.SetActive(false);
            }else{
                tenBtn.gameObject.SetActive(true);
            }
           
            tenCostText.text = StringUtil.ShowDoubleInShortString(hdi.GetUpgradeCostByMultiLevels(10));
            if(times < 10) tenBtn.targetGraphic.CrossFadeColor(Color.gray,0.1f,true,true);
            else tenBtn.targetGraphic.CrossFadeColor(Color.white,0.1f,true,true);
        }else{
            tenBtn.gameObject.SetActive(false);
        }
       
        if(times >= 10){
            if((int)hdi.heroLevel == GameServerVars.heroEvolveLevel - 1){
                hundredBtn.gameObject.SetActive(false);
            }else{
                hundredBtn.gameObject.SetActive(true);
            }
            
            hundredCostText.text = StringUtil.ShowDoubleInShortString(hdi.GetUpgradeCostByMultiLevels(100));
             if(times < 100) hundredBtn.targetGraphic.CrossFadeColor(Color.gray,0.1f,true,true);
             else hundredBtn.targetGraphic.CrossFadeColor(Color.white,0.1f,true,true);
        }else{
            hundredBtn.gameObject.SetActive(false);
		}

		// Showing either button sets _isPress, restarts the hide timer and makes this row the
		// shared selection.
		if ( tenBtn.gameObject.activeSelf || hundredBtn.gameObject.activeSelf) {
			_isPress = true;
			StopCoroutine("timeOutHideBtn");
			StartCoroutine("timeOutHideBtn");

			//当前显示的按钮状态依然是10或者100，但是显示的cell改变了，需要改变10和100按钮的显示状态
			if( selectedTenBtn != null && selectedTenBtn != this.tenBtn){
				selectedTenBtn.gameObject.SetActive(false);
			}

			if(selectedHundredBtn != null && selectedHundredBtn !=  this.hundredBtn){
				selectedHundredBtn.gameObject.SetActive(false);
			}
			// Both static fields are swapped together, keyed only on the ten button.
			if(selectedTenBtn != this.tenBtn){
				//当前按钮状态，10级按钮可见
				selectedTenBtn = this.tenBtn;
				selectedHundredBtn = this.hundredBtn;
			}
		}
    }
    //2秒后隐藏10或者100按钮
    IEnumerator timeOutHideBtn(){
        
        // Runs two seconds after the most recent restart, since every purchase or reveal stops and
        // restarts it.
        yield return new WaitForSeconds(2f);
        hideTenAndHundredBtn();
    }
    
    public void hideTenAndHundredBtn(){
		tenBtn.gameObject.SetActive(false);
		hundredBtn.gameObject.SetActive(false);

		// Only clears the shared selection when this row owns it, so hiding a stale row never
		// drops another row's reference.
		if (selectedTenBtn == this.tenBtn) selectedTenBtn = null;
        if (selectedHundredBtn == this.hundredBtn) selectedHundredBtn = null;
        
    }
    
    void hideBtn(){
        HeroDataInfo hdi = data as HeroDataInfo;
        if (hdi == null) return;
        // Hides the ten button when the next single level is unaffordable and the hundred button
        // when fewer than ten levels are affordable; the timer is stopped once both are hidden.
        if (PlayerManager.instance.currentDataInfo.gold < (double)hdi.nextUpgradeCost) {
           tenBtn.gameObject.SetActive(false);
        }
        int times = hdi.GetNumLevelsToUnlockByGivenGoldAmount( PlayerManager.instance.currentDataInfo.gold );
        if(times < 10) hundredBtn.gameObject.SetActive(false);
        
        if(tenBtn.gameObject.activeSelf == false && hundredBtn.gameObject.activeSelf == false) StopCoroutine("timeOutHideBtn");
    }

    protected override void refreshView(){
        HeroDataInfo hdi = data as HeroDataInfo;
        if(hdi == null) return;
        // With no info only the weapon button is shown and the rest of the row is left as it was.
        if(hdi.info == null){
            weaponBtn.gameObject.SetActive(true);
            heroNewImage.gameObject.SetActive(false);
            return;
        }
		int id = hdi.id - 1000; 

        headImage.sprite = SpriteManager.instance.getHeroSpriteByKey(hdi.id);

        weaponBtn.gameObject.SetActive(false);
        if(hdi.IsUnlocked() == true && hdi.isDead == true){
            nameText.text = hdi.name + "<color=#ff0000ff>(阵亡)</color>";
        }else{
            nameText.text = hdi.name;
        }
        
        decText.gameObject.SetActive(false);
        // Reset to the alive, unlocked layout first; the dead and locked branches below then hide
        // what they don't use.
        heroNewImage.gameObject.SetActive(false);
        lvLabel.gameObject.SetActive(true);
        lvText.gameObject.SetActive(true);
        damageLabel.gameObject.SetActive(true);
        damageText.gameObject.SetActive(true);
        heroSkillPanel.gameObject.SetActive(true);


        lvText.text = hdi.heroLevel.ToString();
        // image1000 shows once the level reaches heroEvolveLevel or more.
        if((int)hdi.heroLevel > GameServerVars.heroEvolveLevel - 1 ){
            image1000.gameObject.SetActive(true);
        }else{
            image1000.gameObject.SetActive(false);
        }
        damageText.text = StringUtil.ShowDoubleInShortString((double)hdi.currentDPS);
        nextCostText.text = StringUtil.ShowDoubleInShortString((double)hdi.nextUpgradeCost);
        nextDamageText.text = StringUtil.ShowDoubleInShortString((double)hdi.nextLevelDPSDiff);
        
        // The default rule compares gold with the next level cost; the skill-unlock and dead
        // branches override it.
        lvUpBtn.interactable = (PlayerManager.instance.currentDataInfo.gold >= (double)hdi.nextUpgradeCost);
        ///按钮的默认显示：绿色的升级按钮和买币标志
        heroSkillPanel.updateSkillIcon(hdi);
        // Sprites are reset to normal every time because an earlier refresh of this cell may have
        // left the red revive sprites.
        lvUpBtn.image.sprite = normalSprite;
        SpriteState st = lvUpBtn.spriteState;
        st.highlightedSprite = normalSprite;
        st.pressedSprite = normalSprite;
        lvUpBtn.spriteState = st;
        if(hdi.IsUnlocked() == true){
            lvUpBtn.targetGraphic.color = Color.white;
            if(hdi.nextToBeBoughtSkill != null){
                lvUpText.text = "技能解锁";
                // While a skill is pending, both the interactable check and the shown cost use the
                // skill cost instead of the level cost.
                lvUpBtn.interactable = PlayerManager.instance.currentDataInfo.gold >= (double)hdi.nextToBeBoughtSkillCost;
                if(lvUpBtn.interactable  == true){
                    lvUpBtn.targetGraphic.color = new Color(0.41f,1f,0.45f);
                }

                nextCostText.text = StringUtil.ShowDoubleInShortString((double)hdi.nextToBeBoughtSkillCost);

            }else  if((int)hdi.heroLevel == GameServerVars.heroEvolveLevel - 1){
                lvUpText.text = "进阶";

                if(lvUpBtn.interactable  == true){
                    lvUpBtn.targetGraphic.color = new Color(0.44f,0.65f,1f);
                }
                
            }else{
                lvUpText.text = "等级提升";
            }
            
            
            // Dead overrides the alive layout: a diamond cost, a revive countdown, a gray
            // background, and a button that stays clickable whatever the gold.
            if((bool)hdi.isDead == true){
                coinImage.gameObject.SetActive(false);
                diamondImage.gameObject.SetActive(true);

                lvLabel.gameObject.SetActive(false);
                lvText.gameObject.SetActive(false);
                damageLabel.gameObject.SetActive(false);
                damageText.gameObject.SetActive(false);
                if(!decText.gameObject.activeSelf) {
                    decText.gameObject.SetActive(true);
                }

                // Countdown is respawnTime minus the current UTC time.
                TimeSpan delta = hdi.respawnTime - GameControl.GetCurrentUTCTime();
                decText.alignment = TextAnchor.UpperLeft;
                decText.text = string.Format("{0}{1}","复活：",StringUtil.showTimeHHMMSS(delta));
                listCellBg.color = _gray;
                lvUpBtn.interactable = true;
                lvUpText.text = "复活仙友";
                nextCostText.text = hdi.GetDiamondAmountToRevive().ToString();

                lvUpBtn.targetGraphic.color = new Color(1f,1f,1f);  //表示img本体色与图片的颜色相乘，最后显示的颜色

                //按钮上的图片切换
                SpriteState st2 = lvUpBtn.spriteState;
                st2.highlightedSprite = redSprite;
                st2.pressedSprite = redSprite;
                lvUpBtn.spriteState = st2;
                lvUpBtn.image.sprite = redSprite;
                
            }else{
                coinImage.gameObject.SetActive(true);
                diamondImage.gameObject.SetActive(false);
                listCellBg.color = Color.white;
            }
        }else{
            // The pulsing new marker appears only when the summon is affordable; otherwise it
            // stays hidden from the reset above.
            if(PlayerManager.instance.currentDataInfo.gold >= (double)hdi.nextUpgradeCost){
                //买的起
                heroNewImage.gameObject.SetActive(true);
                if(heroNewImage.gameObject.activeSelf == true){
                    //上下闪烁
                    iTween tw = heroNewImage.gameObject.GetComponent<iTween>();
                    // ScaleTo adds an iTween component, so checking for it first avoids stacking a
                    // new tween on every refresh; the loop type is set after creation so the scale
                    // swings back and forth.
                    if( tw == null ){
                        
                        iTween.ScaleTo(heroNewImage.gameObject,new Vector3(1.2f,1.2f,0f), 0.5f);
                        tw = heroNewImage.gameObject.GetComponent<iTween>();
                    }
                    if(tw){
                        
                        tw.loopType = iTween.LoopType.pingPong;
                    }
                }
            }
            lvUpBtn.targetGraphic.color = Color.white;
            lvUpText.text = "召唤";
            coinImage.gameObject.SetActive(true);
            diamondImage.gameObject.SetActive(false);
            listCellBg.color = Color.white;
            lvLabel.gameObject.SetActive(false);
            lvText.gameObject.SetActive(false);
            damageLabel.gameObject.SetActive(false);
            damageText.gameObject.SetActive(false);
            heroSkillPanel.gameObject.SetActive(false);
            decText.gameObject.SetActive(true);
            decText.text = "尚未召唤";
            decText.alignment = TextAnchor.MiddleCenter;
        }
        
    }
#endregion
}
