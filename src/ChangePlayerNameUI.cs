/*
 * Checks a typed player name and, if it passes, sends the rename request and closes this panel.
 * The checks run in this order: the name is not empty, it has at most 7 characters, it contains no
 * configured filter word, and the player has at least 100 diamonds. A failed text check shows a
 * message, and too few diamonds opens the pay box instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChangePlayerNameUI : UIView {
	public InputField nameInput;
	public Button closeBtn;
	public Button changeBtn;

	public Text showText;

	void Start () {
		closeBtn.onClick.AddListener(closeFun);
		changeBtn.onClick.AddListener(changeNameFun);


	}

	void changeNameFun() {
		if (nameInput.text != string.Empty) {
			// Length counts UTF-16 characters, so an 8-character name is refused and a 7-character
			// one goes on.
			if (nameInput.text.Length > 7) {
				showText.gameObject.SetActive(true);
				showText.text = "名字不能超过7个字符";
				return;
			}

			List<string> filterList = GameConfig.filterNames;
			string filterStr = string.Empty;
			bool b = false;
			for (int i = 0; i < filterList.Count; i++) {
				filterStr = filterList[i];
				// A filter word matches anywhere in the name as a substring, and the first match
				// stops the scan.
				if (nameInput.text.IndexOf(filterStr) != -1) {
					b = true;
					showText.text = "含有敏感字符";
					showText.gameObject.SetActive(true);
					break;
				}
			}

			if (!b) {
				if (PlayerManager.instance.currentDataInfo.diamonds < 100) {
					UIManager.showUI("ui/mallUI/PayBoxUI");
					return;
				}
				StatisticsProxy proxy = NetManager.getProxyByName("StatisticsProxy") as StatisticsProxy;
				proxy.sendChangePlayerName(nameInput.text);

				UIManager.removeUI("ui/statisticsUI/changePlayerNameUI");
			}
		}
	}

	void closeFun() {
		UIManager.removeUI("ui/statisticsUI/changePlayerNameUI");
	}
}
