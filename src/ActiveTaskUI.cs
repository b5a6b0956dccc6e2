/*
 * On Start, fills the base panel with tier 1 and the extra panel with tier 2; the close button
 * removes the active UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveTaskUI : MonoBehaviour {
	public ActiveTaskPanelUI baseTask;
	public ActiveTaskPanelUI extraTask;
	public Button closeBtn;
	// Use this for initialization
	void Start () {
		baseTask.setData (1);
		extraTask.setData (2);
		closeBtn.onClick.AddListener (closeFun);
	}

	private void closeFun(){
		UIManager.removeUI ("ui/activeUI/activeUI");
	}
}
