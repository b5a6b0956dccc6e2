using UnityEngine;
using System;

/// <summary>
/// Optional extras for a tutorial card: UI to open or close, callbacks, and the click and QTE
/// counts.
/// </summary>
public class NewHelpExtraLogic
{
	/// <summary>
	/// 当前卡片使用的QTE个数
	/// </summary>
	public int qteNum;
	/// <summary>
	/// 打开以后执行什么方法
	/// </summary>
	public Action openHelpCallBack;
	/// <summary>
	/// 关闭以后执行什么方法
	/// </summary>
	public Action closeHelpCallBack;
	/// <summary>
	/// 箭头偏移量
	/// </summary>
	public Vector2 arrowOffset = Vector2.zero;
	/// <summary>
	/// 关闭额外UI
	/// </summary>
	public string closeUI = string.Empty;
	/// <summary>
	/// 打开额外UI
	/// </summary>
	public string openUI = string.Empty;
	/// <summary>
	/// 按钮点击次数
	/// </summary>
	public int clickNum = 1;
	
	public NewHelpExtraLogic()
	{
		
	}
	
	/// <summary>
	/// 触发三个QTE
	/// </summary>
	public void createQTEThree()
	{
		AngerManager.instance.newHelpTriggerQTE();
	}
	
	/// <summary>
	/// 直接加5级怒气
	/// </summary>
	public void angerLvFive()
	{
		AngerManager.instance.newHelpLvUpFive();
	}
	
	/// <summary>
	/// 直接加1级怒气
	/// </summary>
	public void angerLvOne()
	{
		AngerManager.instance.newHelpLvUpOne();
	}
}
