/*
 * Statistics panel shown on the main canvas. Start shows the player name and the current and
 * accumulated rows, sends a statistics update to the server, and subscribes to the rename event so
 * that a rename made in the rename panel updates the name text. Closing removes the panel and
 * saves the statistics locally. Sharing selects share layout 2 and captures the share camera.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

using pritanex.game;
public class StatisticsUI : MonoBehaviour {
	public Text titleNameText;//标题

	public Text playerNameText;

	public Text leftText;
	public Text rightText;

	public Button changeNameBtn;
	public Button closeBtn;

	public StatisticsChildUI[] leftChild;
	public StatisticsChildUI[] rightChild;

	public Button shareBtn;

	void Awake() {
		gameObject.transform.SetParent(UIManager.MainUI.transform, false);

		if (GameControl.currentPlatform == PlatformType.UC) {
			shareBtn.gameObject.SetActive(false);
		}
	}

	void OnDestroy() {
		// Unsubscribing here keeps the static event from calling into a destroyed panel.
		ActionManager.changePlayerNameReturnEvent -= refreshNameTextFun;
	}

	void Start() {
		ActionManager.changePlayerNameReturnEvent += refreshNameTextFun;
		titleNameText.text = "统计数据";
		leftText.text = "当前";
		rightText.text = "累计";

		closeBtn.onClick.AddListener(closeFun);
		changeNameBtn.onClick.AddListener(changeNameFun);
		shareBtn.onClick.AddListener(shareFun);

		refreshView();

		StatisticsManager.sendUpdateToServer();
	}

	void shareFun() {
		Camera[] cameras = Camera.allCameras;
		ShareChange.changeShareUI(2);
		foreach (Camera camera in cameras) {
			if (camera.name == "ShareCamera") {
				// The first camera named ShareCamera is used. If there is none, nothing is
				// captured, but the button is still hidden.
				StartCoroutine(GameObjectUtil.captureByCamera(camera, new Rect(0, 0, 1384, 1000)));
				break;
			}
		}
		shareBtn.gameObject.SetActive(false);
	}

	void refreshNameTextFun() {
		string name = PlayerManager.instance.currentDataInfo.name;
		playerNameText.text = name;
	}

	void refreshView() {
		string name = PlayerManager.instance.currentDataInfo.name;
		playerNameText.text = name;

		List<StatisticsTitleData> list = StatisticsManager.getCurrentData();

		StatisticsTitleData data;
		StatisticsChildUI child;
		// Row i takes list entry i, so each list needs at least as many entries as its row array.
		for (int i = 0; i < leftChild.Length; i++) {
			data = list[i];
			child = leftChild[i];
			if (child != null) {
				child.setData(data.tagStr, data.numStr);
			}
		}

		list = StatisticsManager.getAccumulativeData();
		for (int i = 0; i < rightChild.Length; i++) {
			data = list[i];
			child = rightChild[i];
			if (child != null) {
				child.setData(data.tagStr, data.numStr);
			}
		}
	}

	void changeNameFun() {
		UIManager.showUI("ui/statisticsUI/changePlayerNameUI");
	}

	void closeFun() {
		UIManager.removeUI("ui/statisticsUI/statisticsUI");
		StatisticsManager.saveDataToLocal();
	}
}
