/*
 * Places the threshold markers on the tap-battle progress bar. Awake records the fill rect's width
 * and gathers the line images. Start moves each line to the fraction of that width given by a
 * reward tier's score divided by tapBattleQteMaxScore.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TapBattleBar : MonoBehaviour {
	public Image lv3Image;
	public Image lv2Image;
	public Image lv1Image;
	public Image lvMaxImage;
	public Image line1Image;
	public Image line2Image;
	public Image line3Image;

	public RectTransform fileRect;

	private float _w;
	private Image[] _lines;
	private Image[] _lvs;

	void Awake() {
		_w = fileRect.rect.width;

		_lines = new Image[] { line1Image, line2Image, line3Image };
		_lvs = new Image[] { lv3Image, lv2Image, lv1Image, lvMaxImage };
	}

	void Start() {
		Dictionary<int, gameRes.TapBattleRewardInfo> rewardDic = GameConfig.getDatas<gameRes.TapBattleRewardInfo>();
		gameRes.TapBattleRewardInfo info;
		
		float per;
		Vector2 pos;
		Image img,img2;

		float offsetX0 = 0;
		List<gameRes.TapBattleRewardInfo> values = new List<gameRes.TapBattleRewardInfo>(rewardDic.Values);
		// Entry i moves line i, and the last entry gets no line, taken in the dictionary's value
		// order. For example, score 300 with a max of 1000 on a 500-wide bar puts the line at x =
		// 150.
		for (int i = 0; i < values.Count-1; i++) {
			img = _lines[i];
			info = values[i];
			per = (float)info.score / GameConfig.tapBattleQteMaxScore;
			pos = img.rectTransform.anchoredPosition;
			pos.x = per * _w;
			img.rectTransform.anchoredPosition = pos;
		}
		values.Clear();
	}
}
