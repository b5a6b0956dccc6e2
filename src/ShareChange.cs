/*
 * Switches between the screenshot-share and statistics-share panels through a static instance set
 * in Awake, so changeShareUI works only after an instance has woken.
 */
using UnityEngine;

/// <summary>
/// 分享面板变更
/// </summary>
public class ShareChange : MonoBehaviour {

	public static ShareChange instance;

	public WeChatPicShareUI s1;//截图分享界面
	public StatisticsShareUI s2;//统计分享界面

	/// <summary>
	/// 改变分享界面
	/// </summary>
	/// <param name="type">1:截图分享面板 2:分享统计面板.</param>
	public static void changeShareUI(int type){
		if (type == 1) {
			instance.s1.gameObject.SetActive(true);
			instance.s2.gameObject.SetActive(false);
		}
		else if(type==2){
			// Type 2 also refreshes the statistics panel; other types change nothing.
			instance.s1.gameObject.SetActive(false);
			instance.s2.gameObject.SetActive(true);
			instance.s2.refreshView();
		}
	}
	void Awake(){
		instance = this;
	}
}
