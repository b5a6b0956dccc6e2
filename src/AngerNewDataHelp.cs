/*
 * Builds the extra behaviour for the anger guide cards and attaches each one to the guide entry
 * with the same id. Construction creates five logic objects keyed by card id. It then looks each
 * id up through NewPlayerHelpManager and stores the logic on that entry. That lookup result is
 * used without a null check, so the manager must already hold an entry for every id.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 新手引导的额外功能处理表
/// </summary>
public class AngerNewDataHelp
{
	public Dictionary<int,NewHelpExtraLogic> logics;
	
	public AngerNewDataHelp()
	{
		init();
	}
	
	private void init()
	{
		logics = new Dictionary<int,NewHelpExtraLogic>();
		createLogic();
		
		
		
		List<int> keys = new List<int>(logics.Keys);
		NewHelpExtraLogic logic;
		NewPlayerDataInfo info;
		// The dictionary key is used directly as the guide card id for the lookup.
		foreach(int key in keys)
		{
			logic = logics[key];
			info = NewPlayerHelpManager.instance.getNewPlayerDataInfoById(key);
			info.extraLogic = logic;
		}
	}
	
	private void createLogic()
	{
		NewHelpExtraLogic logic = new NewHelpExtraLogic();
		//1001 显示，1002 关闭，
		//1003 关闭任务处罚一级传说英雄，1004 启动QTE，1005 怒气5级点击强制加时
		//1001
		logic.openUI = "ui/angerUI/angerInfoUI";
		logics.Add(1001,logic);
		//1002
		logic = new NewHelpExtraLogic();
		logic.closeUI = "ui/angerUI/angerInfoUI";
		logics.Add(1002,logic);
		//1003
		logic = new NewHelpExtraLogic();
		logic.clickNum = 5;
		// The delegate is bound to this same logic instance, so invoking closeHelpCallBack later
		// runs its angerLvOne.
		logic.closeHelpCallBack = logic.angerLvOne;
		logics.Add(1003,logic);
		//1004
		logic = new NewHelpExtraLogic();
		logic.openHelpCallBack = logic.createQTEThree;
		logic.qteNum = 3;
		logics.Add(1004,logic);
		//1005
		logic = new NewHelpExtraLogic();
		logic.openHelpCallBack = logic.angerLvFive;
		logic.openUI = "ui/angerUI/angerBuyTimeUI";
		logics.Add(1005,logic);
	}
}
