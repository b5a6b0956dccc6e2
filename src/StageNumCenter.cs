/*
 * Places the stage icon and number as a pair inside their parent, and redoes the layout only when
 * BattleManager.currentStage changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageNumCenter : MonoBehaviour {
	public Image stageImage;
	public Text numText;

	private int num=0;
	private RectTransform imageRect;
	private RectTransform textRect;
	private RectTransform parentRect;

	// Use this for initialization
	void Start () {
		// Starting one above the current stage makes the first Update see a change and do the
		// layout.
		num = (int)BattleManager.instance.currentStage + 1;
		imageRect = stageImage.transform as RectTransform;
		textRect = numText.transform as RectTransform;
		parentRect = imageRect.parent as RectTransform;

	}
	
	// Update is called once per frame
	void Update () {
		if (num != (int)BattleManager.instance.currentStage) {
			num = (int)BattleManager.instance.currentStage;
			numText.text=BattleManager.instance.currentStage.ToString();
			Vector2 parentSize=parentRect.rect.size;
			Vector2 imageSize=imageRect.rect.size;
			float numWidth=numText.preferredWidth;
			float width = imageSize.x + numWidth;

			// The icon starts at (parent width − (icon width + text width)) / 2 and the text
			// follows it. For example, parent 300, icon 100 and text 40 give icon x 80 and text x
			// 180.
			float posX=(parentSize.x-width)/2;
			Vector2 imagePos=imageRect.anchoredPosition;
			imagePos.x=posX;
			imageRect.anchoredPosition=imagePos;

			imagePos =textRect.anchoredPosition;
			imagePos.x=imageRect.anchoredPosition.x+imageSize.x;
			textRect.anchoredPosition=imagePos;
		}
	}
}
