/*
 * Holds one label and value row; setData writes both strings into its texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatisticsChildUI : MonoBehaviour {
	public Text tagText;
	public Text numText;

	public void setData(string tagStr, string numStr) {
		tagText.text = tagStr;
		numText.text = numStr;
	}
}
