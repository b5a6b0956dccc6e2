/*
 * Fills the rows of the statistics share picture. The left rows take StatisticsManager's current
 * data and the right rows its accumulated data, with row i taking entry i. Null rows are skipped,
 * but entry i is still read, so each list needs at least as many entries as its row array.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

public class StatisticsShareUI : MonoBehaviour {
	public StatisticsChildUI[] leftChild;
	public StatisticsChildUI[] rightChild;

	void Awake() {
	}

	void OnDestroy() {
	}

	void Start() {
	}

	public void refreshView() {
		List<StatisticsTitleData> list = StatisticsManager.getCurrentData();

		StatisticsTitleData data;
		StatisticsChildUI child;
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
}
