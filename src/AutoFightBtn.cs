using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Entry button that opens the auto-fight panel.
/// </summary>
public class AutoFightBtn : MonoBehaviour {
	public Button btn;

	// Use this for initialization
	void Start () {
		btn.onClick.AddListener (btnFun);
	}

	private void btnFun () {
		UIManager.showUI (UIPathDefine.autoFightUI);
	}
}
