/*
 * Runs a bottom menu of four toggles (player, hero, artifact, shop) that share one scrolling list.
 * Turning a tab on fills the list with that tab's data and restores its saved scroll position.
 * Turning it off saves the position and hides the list by moving it far off-screen. Static
 * delegates let other code ask for a data refresh or a scroll reset, and money and artifact events
 * refresh the header texts. Update polls the managers every 0.2 seconds to show or hide pulsing
 * "new" badges.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class menuUI : MonoBehaviour
{
    /// <summary>
    /// Signature of refreshListHandler; any code can invoke that static delegate to rebuild the
    /// open tab's list.
    /// </summary>
    public delegate void RefreshList();

    public ToggleGroup group;

    public Image playerNewImage;

    public Image heroNewImage;

    public Image artifactNewImage;

    public Image shopNewImage;

    /// <summary>
    /// The shared list; every tab swaps its cell template, scroll position and data in refreshData.
    /// </summary>
    public List list;

    public Toggle playerBtn;

    public Toggle heroBtn;

    public Toggle artifactBtn;

    public Toggle shopBtn;

    public Button menuBtn;

    public RectTransform listUI;

    public Text damageText;

    public Image coinImage;

    public Image artifactImage;

    public Image diamondImage;

    public Text coinText;

    /// <summary>
    /// Cell templates assigned to list.cellRender for the matching tab before its data is added.
    /// </summary>
    [SerializeField]
    private RectTransform playerCell;

    [SerializeField]
    private RectTransform heroCell;

    [SerializeField]
    private RectTransform artifactCell;

    [SerializeField]
    private RectTransform shopCell;

    /// <summary>
    /// -1 means no tab is open; 0 to 3 are player, hero, artifact and shop. This value drives
    /// refreshData and the header texts.
    /// </summary>
    private int _seletedIndex;

    /// <summary>
    /// Player rows are fetched only while the list is empty, so they are loaded once and reused.
    /// The other three lists are cleared and rebuilt on every refresh.
    /// </summary>
    private List<PlayerListData> _playerData;

    private List<HeroDataInfo> _heroData;

    private List<ArtifactDataInfo> _artifactData;

    private List<ShopDataInfo> _shopData;

    /// <summary>
    /// Per-tab scroll positions, saved when a tab closes or is refreshed and restored through
    /// changePos. refreshListXY resets them to zero.
    /// </summary>
    private Vector2 _playerLastPos;

    private Vector2 _heroLastPos;

    private Vector2 _artifactLastPos;

    private Vector2 _shopLastPos;

    /// <summary>
    /// Interval in seconds between badge polls in Update.
    /// </summary>
    private float _totalRefreshTime = 0.2f;

    private float _refreshTime;

    /// <summary>
    /// Static multicast delegates: each instance adds its handlers in Awake and removes them in
    /// OnDestroy. Invoking either one while nothing is subscribed would be invoking null.
    /// </summary>
    public static menuUI.RefreshList refreshListHandler;

    public static Action<bool> refreshListPos;

    /// <summary>
    /// The list's designed position, captured in Awake before it is moved away; changeSelected puts
    /// the list back here.
    /// </summary>
    private Vector2 listPos;

    private void Awake()
    {
        // The list stays active but is parked at (10000, 10000), so it is hidden by position
        // rather than by deactivation.
        this.listPos = this.listUI.anchoredPosition;
        this.listUI.gameObject.SetActive(true);
        this.listUI.anchoredPosition = new Vector2(10000f, 10000f);
        this._seletedIndex = -1;
        this._playerData = new List<PlayerListData>();
        this._heroData = new List<HeroDataInfo>();
        this._artifactData = new List<ArtifactDataInfo>();
        this._shopData = new List<ShopDataInfo>();
        menuUI.refreshListHandler += new menuUI.RefreshList(this.refreshDataHandler);
        menuUI.refreshListPos += new Action<bool>(this.refreshListXY);
        ActionManager.moneyChangeEvent += new Action<int>(this.moneyChangeEvent);
        ActionManager.artifactAttributeChangeEvent += new Action<int>(this.artifactAttributeChangeEvent);
    }

    /// <summary>
    /// Saves the open tab's scroll position before rebuilding, so a refresh keeps the user's place.
    /// With no tab open, refreshData clears the list and adds nothing.
    /// </summary>
    private void refreshDataHandler()
    {
        if (this.list == null)
        {
            return;
        }
        if (this._seletedIndex == 0)
        {
            this._playerLastPos = this.list.lastPos;
        }
        else if (this._seletedIndex == 1)
        {
            this._heroLastPos = this.list.lastPos;
        }
        else if (this._seletedIndex == 2)
        {
            this._artifactLastPos = this.list.lastPos;
        }
        else if (this._seletedIndex == 3)
        {
            this._shopLastPos = this.list.lastPos;
        }
        this.refreshData(true);
    }

    private void OnDestroy()
    {
        ActionManager.moneyChangeEvent -= new Action<int>(this.moneyChangeEvent);
        ActionManager.artifactAttributeChangeEvent -= new Action<int>(this.artifactAttributeChangeEvent);
        menuUI.refreshListHandler -= new menuUI.RefreshList(this.refreshDataHandler);
        menuUI.refreshListPos -= new Action<bool>(this.refreshListXY);
    }

    private void Start()
    {
        // Stores the world positions of the hero and shop toggles in GameConst for use elsewhere.
        GameConst.heroBtnPoint = this.heroBtn.transform.position;
        GameConst.skillShopBtnPoint = this.shopBtn.transform.position;
        this._refreshTime = this._totalRefreshTime;
        this.playerBtn.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.playerClickFun));
        this.heroBtn.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.heroClickFun));
        this.artifactBtn.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.artifactClickFun));
        this.shopBtn.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.shopClickFun));
        this.menuBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.menuClickFun));
        this.coinImage.gameObject.SetActive(true);
        this.artifactImage.gameObject.SetActive(false);
        this.diamondImage.gameObject.SetActive(false);
        this.playerNewImage.gameObject.SetActive(false);
        this.heroNewImage.gameObject.SetActive(false);
        this.artifactNewImage.gameObject.SetActive(false);
        this.shopNewImage.gameObject.SetActive(false);
        // Allows every toggle in the group to be off, which is the closed-menu state.
        this.group.allowSwitchOff = true;
        this.setNewHelp();
    }

    /// <summary>
    /// Registers button rectangles in canvas space with the help manager under numeric ids; one
    /// rectangle can serve several ids, as the player button does for 1 and 4.
    /// </summary>
    private void setNewHelp()
    {
        Canvas componentInParent = base.GetComponentInParent<Canvas>();
        RectTransform component = this.playerBtn.GetComponent<RectTransform>();
        Rect canvasRect = NewPlayerHelpManager.instance.GetCanvasRect(component, componentInParent);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(1, canvasRect);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(4, canvasRect);
        component = this.menuBtn.GetComponent<RectTransform>();
        canvasRect = NewPlayerHelpManager.instance.GetCanvasRect(component, componentInParent);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(3, canvasRect);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(6, canvasRect);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(9, canvasRect);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(0x10, canvasRect);
        component = this.heroBtn.GetComponent<RectTransform>();
        canvasRect = NewPlayerHelpManager.instance.GetCanvasRect(component, componentInParent);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(7, canvasRect);
        component = this.artifactBtn.GetComponent<RectTransform>();
        canvasRect = NewPlayerHelpManager.instance.GetCanvasRect(component, componentInParent);
        NewPlayerHelpManager.instance.btnRectHelp.addRect(10, canvasRect);
    }

    private void Update()
    {
        // Counts down by frame time and refreshes badges when the timer reaches zero. At 60 fps
        // that is about every 12 frames.
        this._refreshTime -= Time.deltaTime;
        if (this._refreshTime <= 0f)
        {
            this._refreshTime = this._totalRefreshTime;
            this.refreshNewImageStatus();
        }
    }

    /// <summary>
    /// Each badge is touched only when its wanted state differs from its current one. The shop
    /// badge is not handled here; Start hides it.
    /// </summary>
    private void refreshNewImageStatus()
    {
        bool showNewImage = PlayerManager.instance.getShowNewImage();
        if (this.playerNewImage.gameObject.activeSelf != showNewImage)
        {
            this.playerNewImage.gameObject.SetActive(showNewImage);
            if (showNewImage)
            {
                // A pulse is created only if the badge has no iTween yet. ScaleTo to 1.2 over 0.5
                // s adds that component, and setting pingPong makes it scale back and forth.
                iTween playerTween = this.playerNewImage.gameObject.GetComponent<iTween>();
                if (playerTween == null)
                {
                    iTween.ScaleTo(this.playerNewImage.gameObject, new Vector3(1.2f, 1.2f, 0f), 0.5f);
                    playerTween = this.playerNewImage.gameObject.GetComponent<iTween>();
                }
                if (playerTween)
                {
                    playerTween.loopType = iTween.LoopType.pingPong;
                }
            }
        }
        showNewImage = HeroManager.instance.getShowNewImage();
        if (this.heroNewImage.gameObject.activeSelf != showNewImage)
        {
            this.heroNewImage.gameObject.SetActive(showNewImage);
            if (showNewImage)
            {
                iTween heroTween = this.heroNewImage.gameObject.GetComponent<iTween>();
                if (heroTween == null)
                {
                    iTween.ScaleTo(this.heroNewImage.gameObject, new Vector3(1.2f, 1.2f, 0f), 0.5f);
                    heroTween = this.heroNewImage.gameObject.GetComponent<iTween>();
                }
                if (heroTween)
                {
                    heroTween.loopType = iTween.LoopType.pingPong;
                }
            }
        }
        showNewImage = ArtifactManager.getShowNewImage();
        if (this.artifactNewImage.gameObject.activeSelf != showNewImage)
        {
            this.artifactNewImage.gameObject.SetActive(showNewImage);
            if (showNewImage)
            {
                iTween artifactTween = this.artifactNewImage.gameObject.GetComponent<iTween>();
                if (artifactTween == null)
                {
                    iTween.ScaleTo(this.artifactNewImage.gameObject, new Vector3(1.2f, 1.2f, 0f), 0.5f);
                    artifactTween = this.artifactNewImage.gameObject.GetComponent<iTween>();
                }
                if (artifactTween)
                {
                    artifactTween.loopType = iTween.LoopType.pingPong;
                }
            }
        }
    }

    /// <summary>
    /// Money and artifact events both only refresh the header for the open tab.
    /// </summary>
    private void moneyChangeEvent(int type)
    {
        this.refreshDamageAndCoinStatus();
    }

    private void artifactAttributeChangeEvent(int type)
    {
        this.refreshDamageAndCoinStatus();
    }

    /// <summary>
    /// Sets the header for the open tab: player damage or hero DPS with gold, artifact bonus with
    /// relics, or diamonds alone. With index -1 nothing changes.
    /// </summary>
    private void refreshDamageAndCoinStatus()
    {
        if (this._seletedIndex == 0)
        {
            this.damageText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.currentDamage) + " DMG";
            this.coinText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.gold);
            this.coinImage.gameObject.SetActive(true);
            this.artifactImage.gameObject.SetActive(false);
            this.diamondImage.gameObject.SetActive(false);
        }
        else if (this._seletedIndex == 1)
        {
            this.damageText.text = StringUtil.ShowDoubleInShortString(HeroManager.instance.currentAllHeroDPS) + " DPS";
            this.coinText.text = StringUtil.ShowDoubleInShortString(PlayerManager.instance.currentDataInfo.gold);
            this.coinImage.gameObject.SetActive(true);
            this.artifactImage.gameObject.SetActive(false);
            this.diamondImage.gameObject.SetActive(false);
        }
        else if (this._seletedIndex == 2)
        {
            // The bonus fraction is turned into a rounded percentage: 0.356 gives 36% DPS.
            this.damageText.text = Mathf.Round((float)ArtifactManager.ArtifactDamageBonus * 100f) + "% DPS";
            double relics = PlayerManager.instance.currentDataInfo.relics;
            // A relic count strictly between 0 and 1 is shown as 1, so 0.4 appears as 1; exactly 0
            // still shows 0.
            if (relics > 0.0 && relics < 1.0)
            {
                relics = 1.0;
                this.coinText.text = StringUtil.ShowDoubleInShortString(relics);
            }
            else
            {
                this.coinText.text = StringUtil.ShowDoubleInShortString(relics);
            }
            this.coinImage.gameObject.SetActive(false);
            this.artifactImage.gameObject.SetActive(true);
            this.diamondImage.gameObject.SetActive(false);
        }
        else if (this._seletedIndex == 3)
        {
            this.damageText.text = string.Empty;
            // Diamonds are cast to int before formatting, so any fractional part is dropped.
            this.coinText.text = StringUtil.ShowDoubleInShortString((int)PlayerManager.instance.currentDataInfo.diamonds);
            this.coinImage.gameObject.SetActive(false);
            this.artifactImage.gameObject.SetActive(false);
            this.diamondImage.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only hides the menu: it deactivates the menu button and parks the list off-screen.
    /// </summary>
    private void showOrHideMenuUI()
    {
        this.menuBtn.gameObject.SetActive(false);
        Vector2 anchoredPosition = new Vector2(10000f, 10000f);
        this.listUI.anchoredPosition = anchoredPosition;
    }

    /// <summary>
    /// Turning each toggle off fires its false handler, which saves that tab's scroll position,
    /// resets the index and hides the list.
    /// </summary>
    private void menuClickFun()
    {
        this.playerBtn.isOn = false;
        this.heroBtn.isOn = false;
        this.artifactBtn.isOn = false;
        this.shopBtn.isOn = false;
        this.showOrHideMenuUI();
    }

    /// <summary>
    /// Off: saves the player scroll position and hides the list. On: plays the open sound and
    /// selects tab 0. When the group switches tabs, Unity turns the previous toggle off before this
    /// one's on event fires. So the index is already -1 here, and changeSelected always rebuilds.
    /// </summary>
    private void playerClickFun(bool b)
    {
        if (!b)
        {
            this._playerLastPos = this.list.lastPos;
            this._seletedIndex = -1;
            this.showOrHideMenuUI();
        }
        else
        {
            if (SoundManager.instance != null)
            {
                SoundManager.instance.PlaySound(SoundEnum.openPanel, false, false, SoundType.effect);
            }
            this.changeSelected(0);
        }
    }

    /// <summary>
    /// Same pattern as the player toggle, for the hero tab (index 1).
    /// </summary>
    private void heroClickFun(bool b)
    {
        if (!b)
        {
            this._heroLastPos = this.list.lastPos;
            this._seletedIndex = -1;
            this.showOrHideMenuUI();
        }
        else
        {
            if (SoundManager.instance != null)
            {
                SoundManager.instance.PlaySound(SoundEnum.openPanel, false, false, SoundType.effect);
            }
            this.changeSelected(1);
        }
    }

    /// <summary>
    /// Same pattern, for the artifact tab (index 2).
    /// </summary>
    private void artifactClickFun(bool b)
    {
        if (!b)
        {
            this._artifactLastPos = this.list.lastPos;
            this._seletedIndex = -1;
            this.showOrHideMenuUI();
        }
        else
        {
            if (SoundManager.instance != null)
            {
                SoundManager.instance.PlaySound(SoundEnum.openPanel, false, false, SoundType.effect);
            }
            this.changeSelected(2);
        }
    }

    /// <summary>
    /// Same pattern, for the shop tab (index 3).
    /// </summary>
    private void shopClickFun(bool b)
    {
        if (!b)
        {
            this._shopLastPos = this.list.lastPos;
            this._seletedIndex = -1;
            this.showOrHideMenuUI();
        }
        else
        {
            if (SoundManager.instance != null)
            {
                SoundManager.instance.PlaySound(SoundEnum.openPanel, false, false, SoundType.effect);
            }
            this.changeSelected(3);
        }
    }

    /// <summary>
    /// Always shows the list at its designed position. Data and header are rebuilt only when the
    /// index actually changes.
    /// </summary>
    private void changeSelected(int index)
    {
        this.menuBtn.gameObject.SetActive(true);
        this.listUI.anchoredPosition = this.listPos;
        if (this._seletedIndex != index)
        {
            this._seletedIndex = index;
            this.refreshData(false);
            this.refreshDamageAndCoinStatus();
        }
    }

    /// <summary>
    /// Forgets every saved scroll position so each tab next opens at zero. When b is true it also
    /// closes all tabs.
    /// </summary>
    private void refreshListXY(bool b)
    {
        this._playerLastPos = Vector2.zero;
        this._heroLastPos = Vector2.zero;
        this._artifactLastPos = Vector2.zero;
        this._shopLastPos = Vector2.zero;
        if (b)
        {
            this.playerBtn.isOn = false;
            this.heroBtn.isOn = false;
            this.artifactBtn.isOn = false;
            this.shopBtn.isOn = false;
            this.showOrHideMenuUI();
        }
    }

    /// <summary>
    /// Clears the list first, then sets the template and scroll position before adding data. A
    /// refresh with no tab open leaves the list empty.
    /// </summary>
    private void refreshData(bool dataChange = false)
    {
        this.list.clearAll();
        if (this._seletedIndex == 0)
        {
            if (this._playerData.Count == 0)
            {
                PlayerManager.instance.getListPlayerDataInfo(this._playerData);
            }
            this.list.cellRender = this.playerCell;
            this.list.changePos(this._playerLastPos);
            this.list.addTabData("player", this._playerData);
        }
        else if (this._seletedIndex == 1)
        {
            this._heroData.Clear();
            HeroManager.instance.getListHeroDataInfo(this._heroData);
            this.list.cellRender = this.heroCell;
            this.list.changePos(this._heroLastPos);
            this.list.addTabData("hero", this._heroData);
            // On a data-change refresh of the hero tab, scrolls to the last unlocked hero, but
            // only if checkItemPos accepts that index.
            if (dataChange)
            {
                int lastUnlockHeroIndex = HeroManager.instance.lastUnlockHeroIndex;
                if (this.list.checkItemPos(lastUnlockHeroIndex))
                {
                    this.list.moveOneCell(lastUnlockHeroIndex);
                }
            }
        }
        else if (this._seletedIndex == 2)
        {
            this._artifactData.Clear();
            ArtifactManager.getListArtifactDataInfo(this._artifactData);
            this.list.cellRender = this.artifactCell;
            this.list.changePos(this._artifactLastPos);
            this.list.addTabData("artifact", this._artifactData);
        }
        else if (this._seletedIndex == 3)
        {
            this._shopData.Clear();
            ShopManager.getListShopDataInfo(this._shopData);
            this.list.cellRender = this.shopCell;
            this.list.changePos(this._shopLastPos);
            this.list.addTabData("shop", this._shopData);
        }
    }
}
