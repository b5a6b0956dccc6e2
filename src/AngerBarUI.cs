/*
 * Draws the anger bar from AngerManager: a Slider whose fill rect is switched to the fills entry
 * for the current level, plus the level number, protection time and a buy-button sprite.
 * refreshView runs every frame but only acts while isUpdateBar is true. A backEffectCallBack makes
 * Update drain fills downward to the new level before refreshing resumes. At max level, an effect
 * is shown on the bar and on the player sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngerBarUI : MonoBehaviour {
	public Image buyBtnImage;
	
	public Sprite buyTimeSprite;
	public Sprite buyFiveSprite;
	
	public Slider bar;
	public Button buyBtn;
	public Button infoBtn;

	public Text lvText;
	public Text timeText;

	public Image lvImage;
	public Image lvLable1;
	public Image lvLable2;

	public Sprite[] lvNums;
	public RectTransform[] fills;

	public CCParticleSystem fiveLvEffect;
	
	private int _lastLv;
	private int _currentLv;


	private bool _backEffect;

	// Use this for initialization
	void Awake () {
		bar.fillRect = fills [0];
		bar.value = 0.0f;
	}

	void OnDestroy(){
		// Removes the handler added in Start, so the manager no longer calls into a destroyed bar.
		AngerManager.instance.backEffectCallBack -= backEffectFun;
	}

	void Start () {
		AngerManager.instance.backEffectCallBack += backEffectFun;

		buyBtn.onClick.AddListener (buyFun);
		infoBtn.onClick.AddListener (infoFun);
		refreshView ();

		setNewHelp ();
	}

	private void setNewHelp(){
		Canvas canvas= GetComponentInParent<Canvas>();
		
		RectTransform btnRect=infoBtn.GetComponent<RectTransform>();
		Rect targetRect= NewPlayerHelpManager.instance.GetCanvasRect(btnRect,canvas);
		NewPlayerHelpManager.instance.btnRectHelp.addRect(1001,targetRect);

		btnRect=buyBtn.GetComponent<RectTransform>();
		targetRect= NewPlayerHelpManager.instance.GetCanvasRect(btnRect,canvas);
		NewPlayerHelpManager.instance.btnRectHelp.addRect(1005,targetRect);
	}

	/// <summary>
	/// lv is the level to drain from and currentLv the level to stop at. An lv of 0 only re-enables
	/// bar refresh; otherwise both levels are stored and the drain starts in Update.
	/// </summary>
	private void backEffectFun(int lv,int currentLv){
		if (lv == 0) {
			AngerManager.instance.isUpdateBar=true;
			return;
		}

		_lastLv = lv;
		_currentLv = currentLv;
		_backEffect = true;
	}

	private void infoFun(){
		if (UIManager.getUI ("ui/angerUI/angerInfoUI")) {
			UIManager.removeUI("ui/angerUI/angerInfoUI");
		}  else {
			UIManager.showUI("ui/angerUI/angerInfoUI");
		}
	}
	
	// Update is called once per frame
	void Update () {
		refreshView ();
		if (_backEffect) {
			if(_lastLv==0){
				AngerManager.instance.isUpdateBar=true;
				_backEffect=false;
			}
			// Shrinks the top fill's anchorMax.x by 10 per second, so a full fill empties in about
			// 0.1 s. Once it is empty, the next lower fill drains, until _lastLv equals
			// _currentLv; then refresh resumes and the drain stops.
			RectTransform rt=fills[_lastLv-1];
			Vector2 scale = rt.anchorMax;
			scale.x -= (Time.deltaTime*10);
			
			rt.anchorMax = scale;
			
			if(scale.x <=0){
				scale.x = 0;
				rt.anchorMax = scale;
				_lastLv--;
				
				if(_lastLv ==_currentLv){
					AngerManager.instance.isUpdateBar=true;
					_backEffect = false;
				}
			}
		}

		// The activeSelf checks make the effect show or hide once per change, not every frame.
		if (AngerManager.instance.currentLevel == AngerManager.instance.maxLevel) {
			if(!fiveLvEffect.gameObject.activeSelf){
				fiveLvEffect.gameObject.SetActive(true);
				PlayerManager.instance.currentSprite.showAngerFiveLvEffect();
			}
		}
		else {
			if(fiveLvEffect.gameObject.activeSelf){
				fiveLvEffect.gameObject.SetActive(false);
				PlayerManager.instance.currentSprite.hideAngerFiveLvEffect();
			}

		}
	}
	
	private int count;
	
	private void refreshView(){
		if (!AngerManager.instance.isUpdateBar)
			return;
		
		int len = AngerManager.instance.currentLevel;

		if (len == 0) {
			lvLable2.gameObject.SetActive(false);
			lvText.gameObject.SetActive(false);
			timeText.gameObject.SetActive(false);
		} else {
			lvLable1.gameObject.SetActive(true);
			lvLable2.gameObject.SetActive(true);
			lvImage.gameObject.SetActive(true);
			lvText.gameObject.SetActive(true);
			timeText.gameObject.SetActive(true);
		}

		// At max level, the fill at index maxLevel − 1 is used instead of index maxLevel.
		if (len == AngerManager.instance.maxLevel) {
			len -= 1;
		}
		
		RectTransform rt = fills [len];
		// On a level change, the old fill is set to full width before the new one becomes the
		// slider's fill. Then fills up to the current index are shown and higher ones hidden.
		if (rt != bar.fillRect) {
			rt.gameObject.SetActive(true);
			bar.fillRect.anchorMax = Vector2.one;
			bar.fillRect = rt;
			for (int i = 0; i < fills.Length; i++) {
				rt = fills [i];
				if (len >= i) {
					rt.gameObject.SetActive(true);
				} else {
					rt.gameObject.SetActive(false);
				}
			}
		}
		
		// The slider value is currentAnger / totalAnger; for example, 30 of 120 gives 0.25.
		bar.value = (float)AngerManager.instance.currentAnger / (float)AngerManager.instance.totalAnger;
		
		if (AngerManager.instance.currentLevel > 0) {
			timeText.text = StringUtil.showTimeHHMMSS (AngerManager.instance.getCurrentSafeTime (),true);
			lvText.text = "" + AngerManager.instance.currentLevel;
		}

		lvImage.sprite = lvNums [AngerManager.instance.currentLevel];

		if (AngerManager.instance.currentLevel == AngerManager.instance.maxLevel) {
			buyBtnImage.sprite=buyTimeSprite;
		} else {
			buyBtnImage.sprite=buyFiveSprite;
		}
	}
	
	private void buyFun(){
		if (AngerManager.instance.currentLevel == AngerManager.instance.maxLevel) {
			//购买保护时间
			UIManager.showUI("ui/angerUI/angerBuyTimeUI");
		} else {
			//购买5级
			UIManager.showUI("ui/angerUI/angerBuyFiveLevelUI");
		}
	}
}
