/*
 * Settings panel. The two sliders send music and effect volume to SoundManager. The ad button
 * flips GameControl.openAdVideo only when ShopManager.isPayRMB is true; otherwise it shows a
 * message box whose OK opens the shop or switches the mall. Start also shows the server player id
 * and hides the video row, talk button or qq text depending on config and platform.
 */
using pritanex.game;
using UnityEngine;
using UnityEngine.UI;

public class SetUI : UIView {
	public Slider musicBar;
	public Slider effectBar;
	public Button closeBtn;
	public Text playerIdText;
	public Text label1;
	public Button playerTalkBtn;
	public Button adBtn;

	public Sprite adBtn_On;
	public Sprite adBtn_Off;

	public Text qqText;

	public RectTransform videoUI;

	protected override void Awake() {
		base.Awake();
		// Awake sets qqText from the bundle-version check, but on UC Start hides it again anyway.
		bool b = ShopManager.isShowByBundleVersion();
		if (b) {
			qqText.gameObject.SetActive(true);
		}
		else {
			qqText.gameObject.SetActive(false);
		}
	}

	void Start () {

		if (ParseConfig.getValueByKey("isShowAdmob") == "false") {
			videoUI.gameObject.SetActive(false);
		}

		if (GameControl.currentPlatform == PlatformType.UC) {
			playerTalkBtn.gameObject.SetActive(false);
			qqText.gameObject.SetActive(false);
		}

		closeBtn.onClick.AddListener(closeFun);
		musicBar.onValueChanged.AddListener(musicChangeFun);
		effectBar.onValueChanged.AddListener(effectChangeFun);
		// The listeners are added first, so any assignment here that changes a slider value calls
		// setVolume with the stored volume.
		musicBar.value = SoundManager.instance.musicVolume;
		effectBar.value = SoundManager.instance.effectVolume;
		playerIdText.text = GameControl.playerServerId.ToString();
		label1.text = "玩家ID：";
		playerTalkBtn.onClick.AddListener(openUrlFun);

		adBtn.onClick.AddListener(adBtnFun);

		updateAdBtnStats();
	}

	void updateAdBtnStats() {
		if (GameControl.openAdVideo) {
			adBtn.image.sprite=adBtn_On;
		}
		else {
			adBtn.image.sprite=adBtn_Off;
		}
	}

	void adBtnFun() {
		bool b = ShopManager.isPayRMB();
		if (b) {
			GameControl.openAdVideo = !GameControl.openAdVideo;
			// The sprite is refreshed right after the flip so the button shows the new state.
			updateAdBtnStats();
		}else {
			UIManager.showMessageBox1("信息提示", "充值任意金额即可关闭祥云视频", okFun, null, true);
		}
	}

	void okFun(object data)
	{
		// If the mall is not open, the server is asked to show the shop; otherwise the open MallUI
		// switches shops.
		GameObject shopUI = UIManager.getUI ("ui/mallUI/mallUI");
		if (shopUI == null) {
			PayProxy proxy = NetManager.getProxyByName ("payProxy") as PayProxy;
			proxy.sendShowShop ();
		} else {
			MallUI ui = shopUI.GetComponent<MallUI> ();
			ui.switchShop ();
		}
	}

	void openUrlFun() {
		string url = "http://tieba.baidu.com/f?kw=%E5%A4%A7%E5%9C%A3%E6%9D%A5%E4%BA%86";
		Application.OpenURL(url);
	}

	void musicChangeFun(float value)
	{
		SoundManager.instance.setVolume(value, SoundType.music);
	}

	void effectChangeFun(float value)
	{
		SoundManager.instance.setVolume(value, SoundType.effect);
	}

	void closeFun()
	{
		UIManager.removeUI("ui/setUI/setUI");
	}
}
