using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Entry button that opens the settings panel.
/// </summary>
public class SetBtn : MonoBehaviour {
	public Button btn;

	// Use this for initialization
	void Start () {
		btn.onClick.AddListener (btnFun);
	}

	private void btnFun () {
		UIManager.showUI (UIPathDefine.SET_UI);
	}
}
