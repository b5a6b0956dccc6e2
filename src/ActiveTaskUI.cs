using UnityEngine;

public class ActiveTaskUI : MonoBehaviour {
	public ActiveTaskPanelUI baseTask;
	public ActiveTaskPanelUI extraTask;
	// Use this for initialization
	void Start () {
		baseTask.setData (1);
		extraTask.setData (2);
	}

	private void closeFun(){
		UIManager.removeUI ("ui/activeUI/activeUI");
	}
}
