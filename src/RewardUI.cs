/*
 * Shows a reward popup on the effect canvas, with a light image that keeps rotating. setData
 * clones the hidden cell once per reward into a centred grid three cells wide, and it picks each
 * cell's sprite by reward type. refreshWeChatPic chooses the title image and which number text is
 * shown for the share picture. The share button selects share layout 1 and captures the share
 * camera.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RewardUI : MonoBehaviour {
	public Button closeBtn;
	public Button shareBtn;

	public Sprite goldSprite;
	public Sprite diamondSprite;
	public Sprite relicsSprite;
	public Sprite weaponSprite;
	public Sprite fairySprite;
	public Sprite shopSkillSprite;

	public Image lightImage;
	public Image textImage;
	public Text rankText;
	public Text weekText;
	public Text tapText;
	public RewardCellUI cellUI;
	Sprite[] _ss;
	void Awake() {
		// These steps stretch the panel to fill the effect canvas: zero offsets on both corners
		// make the rect match its anchors.
		gameObject.transform.SetParent(UIManager.EffectUI.transform);
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		RectTransform rt = gameObject.GetComponent<RectTransform>();
		rt.anchoredPosition = Vector2.zero;
		rt.offsetMax = Vector2.zero;
		rt.offsetMin = Vector2.zero;

		// Keep this order matched to the reward type enum's numeric values, because setData
		// indexes this array with (int)data.type.
		_ss = new Sprite[] { goldSprite, diamondSprite, relicsSprite, weaponSprite, fairySprite, shopSkillSprite };
	}
	void Start() {
		iTween.RotateAdd(lightImage.gameObject, iTween.Hash("time", 6f, "easetype", "linear", "z", -360, "looptype", "loop"));
		cellUI.gameObject.SetActive(false);
		closeBtn.onClick.AddListener(closeFun);
		shareBtn.onClick.AddListener(shareFun);
	}

	public void isShowShareBtn(bool b) {
		shareBtn.gameObject.SetActive(b);
	}

	public void setData(List<RewardData> list) {
		// The row count is the reward count divided by three, rounded up: 7 rewards give 2 + 1 = 3
		// rows.
		int needY = list.Count / 3;
		if (list.Count % 3 > 0) {
			needY++;
		}
		RectTransform childRT = cellUI.gameObject.GetComponent<RectTransform>();
		float height = childRT.sizeDelta.y * needY;

		// One reward takes one cell width. Two or more reserve three cell widths, so a row of two
		// is still offset as if it held three.
		float width = list.Count <= 1 ? childRT.sizeDelta.x : childRT.sizeDelta.x * 3;

		RectTransform parentRT = cellUI.transform.parent as RectTransform;
		// width and height now hold the left and top margins that centre the block. For example, a
		// 600-wide parent with 150-wide cells gives (600 - 450) / 2 = 75.
		width = (parentRT.sizeDelta.x - width) / 2;
		height = (parentRT.sizeDelta.y - height) / 2;

		for (int i = 0; i < list.Count; i++) {
			RewardData data = list[i];
			GameObject obj = Instantiate(cellUI.gameObject);
			obj.SetActive(true);
			RectTransform rt = obj.GetComponent<RectTransform>();
			rt.SetParent(cellUI.transform.parent);
			rt.localScale = Vector3.one;
			Vector2 pos = rt.anchoredPosition;
			// The column is i % 3 and the row is i / 3, and y goes negative to move down, so
			// reward index 4 lands in column 1, row 1.
			pos.x = width + i % 3 * rt.sizeDelta.x;
			pos.y = -height - (i / 3) * rt.sizeDelta.y;
			rt.anchoredPosition = pos;
			RewardCellUI cell = obj.GetComponent<RewardCellUI>();
			cell.setData(_ss[(int)data.type], data);
		}
	}

	void closeFun() {
		UIManager.removeUI("ui/rewardUI/rewardUI");
	}

	void shareFun() {
		FairyManager.instance.ActivateShareGold();
		Camera[] cameras = Camera.allCameras;
		ShareChange.changeShareUI(1);
		foreach (Camera camera in cameras) {
			if (camera.name == "ShareCamera") {
				// Only the first camera named ShareCamera is captured.
				StartCoroutine(GameObjectUtil.captureByCamera(camera, new Rect(0, 0, 719, 719)));
				break;
			}
		}
		// The button stays hidden after a share until isShowShareBtn turns it on again.
		shareBtn.gameObject.SetActive(false);
	}

	public void refreshWeChatPic(int sysType, int rank) {
		// The old title sprite is unloaded before the new one is loaded, so each call replaces it.
		ResLoader.unload(textImage.sprite);
		Sprite sp;
		string picIndex = string.Empty;
		rankText.gameObject.SetActive(false);
		weekText.gameObject.SetActive(false);
		tapText.gameObject.SetActive(false);
		// All three number texts are hidden first, and only the matching branch shows one. For
		// example, sysType 3 with rank 4 uses weekBattleText and shows "4", while rank 11 uses
		// weekBattleTenText with no number.
		if (sysType == 1) {
			if (rank <= 10) {
				picIndex = "rankText";
				rankText.gameObject.SetActive(true);
				rankText.text = rank.ToString();
			} else {
				picIndex = "rankTenText";
			}
		}
		else if (sysType == 2) {
			picIndex = "activeTaskText";
		}
		else if (sysType == 3) {
			if (rank <= 10) {
				picIndex = "weekBattleText";
				weekText.gameObject.SetActive(true);
				weekText.text = rank.ToString();
			} else {
				picIndex = "weekBattleTenText";
			}
		}else if (sysType == 4) {
			picIndex = "tapBattleText";
			tapText.gameObject.SetActive(true);
			tapText.text = rank.ToString();

		}
		sp = ResLoader.load<Sprite>("images/ui/rewardUI/" + picIndex);
		textImage.sprite = sp;
		textImage.SetNativeSize();
	}
}
