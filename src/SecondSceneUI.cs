/*
 * Sets up the scene. Awake first registers its canvases with UIManager and ArtifactInfoUI, so any
 * Awake that parents itself under those canvases (as RewardUI's does) finds them set. It then
 * creates the main, share, tap-battle QTE, box-effect and QTE prefabs under their canvases and
 * gives both share views to the share canvas's ShareChange. Last, a new player is sent to the
 * create-player UI.
 */
using UnityEngine;

public class SecondSceneUI : MonoBehaviour {
	public RectTransform mainUICanvasRT;
	public RectTransform shareCanvasRT;
	public RectTransform newHelperCanvasRT;
	public RectTransform effectCanvasRT;

	GameObject mainUI;
	GameObject shareUI1;
	GameObject shareUI2;
	GameObject tapBattleQteUI;
	GameObject boxEffect;
	GameObject qteUI;


	void Awake() {
		UIManager.MainUI = mainUICanvasRT.gameObject;
		UIManager.EffectUI = effectCanvasRT.gameObject;
		UIManager.newHelperUI = newHelperCanvasRT.gameObject;
		ArtifactInfoUI.parent = mainUICanvasRT.gameObject;

		mainUI = Instantiate(ResLoader.loadGameRes("ui/mainUI/mainUI")) as GameObject;
		// Passing false keeps the prefab's local layout instead of preserving its world position.
		mainUI.transform.SetParent(mainUICanvasRT, false);
		shareUI1 = Instantiate(ResLoader.loadGameRes("ui/shareUI/ShareUI")) as GameObject;
		shareUI1.transform.SetParent(shareCanvasRT, false);
		shareUI2 = Instantiate(ResLoader.loadGameRes("ui/statisticsUI/statisticsShareUI")) as GameObject;
		shareUI2.transform.SetParent(shareCanvasRT, false);

		tapBattleQteUI = Instantiate(ResLoader.loadGameRes("ui/tapBattleUI/TapBattleQteUI")) as GameObject;
		tapBattleQteUI.transform.SetParent(effectCanvasRT, false);

		boxEffect = Instantiate(ResLoader.loadGameRes("ui/effect/boxEffect")) as GameObject;
		boxEffect.transform.SetParent(effectCanvasRT, false);
		qteUI = Instantiate(ResLoader.loadGameRes("ui/angerUI/qteUI")) as GameObject;
		qteUI.transform.SetParent(effectCanvasRT, false);

		ShareChange sc = shareCanvasRT.GetComponent<ShareChange>();
		sc.s1 = shareUI1.GetComponent<WeChatPicShareUI>();
		sc.s2 = shareUI2.GetComponent<StatisticsShareUI>();

		// A login answered with a new player has no character yet: the player names one first.
		if (GameControl.isCreatePlayer)
			UIManager.showUI(UIPathDefine.CREATE_PLAYER_UI);
	}


	void OnDestroy() {
	}
}
