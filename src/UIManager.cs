/*
 * Opens, tracks and destroys UI panels keyed by their resource path. Only one panel per path
 * exists, kept in uiDic. Opening a panel whose path is not in removeUIExcludePath first destroys
 * every open panel not listed in excludeUI. This makes most panels replace each other, while
 * overlays and loading screens stay. The three path lists are built the first time they are read.
 * showRewardUI and the message box helpers open a panel, then fill in its component.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class UIManager {

	public static GameObject MainUI;
	public static GameObject EffectUI;

	//---ui容器
	private static Dictionary<string,GameObject> uiDic=new Dictionary<string, GameObject>();

	//主界面
	public static GameObject newHelperUI;

	//主界面Canvas上的Effect界面
	public static GameObject MainCanvasEffectUI;

	/// <summary>
	/// Stays null until the excludeUI getter first builds it. showUI checks this so the rank panel
	/// rule applies only after that.
	/// </summary>
	private static List<string> _excludeUIPaths = null;

	//声音忽略的UI
	private static List<string> _soundExcludeUIPaths = null;

	//不移除的UI
	private static List<string> _removeUIExcludePath = null;

	/// <summary>
	/// Opening one of these paths skips the clean-up sweep, so the panels already open are kept.
	/// </summary>
	private static List<string> removeUIExcludePath{
		get{
			if (_removeUIExcludePath == null) {
				_removeUIExcludePath = new List<string> ();
				_removeUIExcludePath.Add ("ui/MapUI/changeMapUI");
				_removeUIExcludePath.Add ("ui/bossEffect/bossImageFlyUI");
				_removeUIExcludePath.Add ("ui/comboUI/comboUI");
				_removeUIExcludePath.Add ("ui/comboUI/critDamageUI");
				_removeUIExcludePath.Add ("ui/serverLoadingUI");
				_removeUIExcludePath.Add ("ui/resetLoading2");
				_removeUIExcludePath.Add ("ui/loadingUI");
				_removeUIExcludePath.Add ("ui/payBagUI/rewardIconEffectUI");
			}
			return _removeUIExcludePath;
		}
	}

	/// <summary>
	/// Opening one of these paths plays no panel-open sound.
	/// </summary>
	private static List<string> soundExcludeUIPaths{
		get{
			if (_soundExcludeUIPaths == null) {
				_soundExcludeUIPaths = new List<string> ();
				_soundExcludeUIPaths.Add ("ui/comboUI/comboUI");
				_soundExcludeUIPaths.Add ("ui/comboUI/critDamageUI");
				_soundExcludeUIPaths.Add ("ui/bossEffect/bossKillHeroBlinkUI");
				_soundExcludeUIPaths.Add ("ui/bossEffect/bossImageFlyUI");
				_soundExcludeUIPaths.Add ("ui/MapUI/changeMapUI");
				_soundExcludeUIPaths.Add ("ui/warDrum/warDrumEffectUI");
			}
			return _soundExcludeUIPaths;
		}
	}

	/// <summary>
	/// Panels with these paths survive the sweep that showUI runs when another panel opens.
	/// </summary>
	private static  List<string> excludeUI{
		get {
			if (_excludeUIPaths == null) {
				_excludeUIPaths = new List<string> ();
				_excludeUIPaths.Add ("ui/loadingUI");
				_excludeUIPaths.Add ("ui/resetLoading2");
				_excludeUIPaths.Add ("ui/serverLoadingUI");
				_excludeUIPaths.Add ("ui/MapUI/changeMapUI");
				_excludeUIPaths.Add ("ui/rewardUI/rewardUI");
				_excludeUIPaths.Add ("ui/bossEffect/bossKillHeroBlinkUI");
				_excludeUIPaths.Add ("ui/rankUI/rankUI");
				_excludeUIPaths.Add ("ui/comboUI/comboUI");
				_excludeUIPaths.Add ("ui/MapUI/restartGameUI");
				_excludeUIPaths.Add ("ui/weekBattleUI/weekBattleRankUI");
				_excludeUIPaths.Add ("ui/createUI/createPlayerUI");
				_excludeUIPaths.Add ("ui/weekBattleUI/weekBattleJoinUI");
				_excludeUIPaths.Add ("ui/MarkUI");
				_excludeUIPaths.Add ("ui/messageBox/messageBox");
				_excludeUIPaths.Add ("ui/warDrum/warDrumUI");
				_excludeUIPaths.Add ("ui/tapBattleUI/tapBattleEnterSceneUI");
				_excludeUIPaths.Add ("ui/createUI/switchAccountUI");
				_excludeUIPaths.Add ("ui/mallUI/mallUI");
				_excludeUIPaths.Add ("ui/payBagUI/rewardIconEffectUI");
				_excludeUIPaths.Add ("ui/heroUI/heroDeadUI");
				_excludeUIPaths.Add ("ui/messageBox/fairyPlayVideoUI");
				_excludeUIPaths.Add ("ui/offlineGoldUI/offlineGoldUI");
				_excludeUIPaths.Add ("ui/welfareUI/welfareUI");
				_excludeUIPaths.Add ("ui/gameTipUI/gameTipUI");
				_excludeUIPaths.Add ("ui/effect/taoziEffect");
				_excludeUIPaths.Add ("ui/welfareUI/loginRewardBox");
			}
			return _excludeUIPaths;
		}
	}

	/// <summary>
	/// 主界面显示奖励
	/// divine diamond relics weapon hero shopSkill 顺序不能改
	/// </summary>
	public static void showRewardUI(double gold = 0, double diamond = 0, double relics = 0, double weapon = 0, double fairy = 0, double shopSkill = 0,bool ishowShareBtn = true) {
		List<RewardData> rewardDataList = new List<RewardData>(); 

		// The array index is cast to RewardType, so this order must match the enum. Example:
		// showRewardUI(0, 50) yields one entry with type (RewardType)1 and num 50.
		double[] numArr = new double[]{ gold, diamond, relics, weapon, fairy, shopSkill };
		RewardData rewardData;
		for (int i=0; i<numArr.Length; i++) {
			if (numArr [i] > 0) {
				rewardData = new RewardData ();
				rewardData.type = (RewardType)i;
				rewardData.num = numArr [i];
				rewardDataList.Add (rewardData);
			}
		}

		// If every amount is 0 or less, no panel is opened.
		if (rewardDataList.Count == 0) {
			return;
		}
		
		if (ishowShareBtn) {
			// If the panel is already open, showUI returns early and this reuses it, replacing its
			// data.
			showUI ("ui/rewardUI/rewardUI");
			GameObject obj = getUI ("ui/rewardUI/rewardUI");
			RewardUI rewardUI = obj.GetComponent< RewardUI>();
			rewardUI.isShowShareBtn(ishowShareBtn);
			rewardUI.setData (rewardDataList);

		} else {
			showUI ("ui/rewardUI/BaseRewardUI");
			GameObject obj = getUI ("ui/rewardUI/BaseRewardUI");
			BaseRewardUI rewardUI = obj.GetComponent< BaseRewardUI>();
			rewardUI.setData (rewardDataList);
		}
	}

	/// <summary>
	/// 主界面显示messageBox
	/// </summary>
	public static void showMessageBox(string tile,string showText,Action<object> callBack = null,
		object param = null,bool isShowCloseButton = false,bool isShowBtn=true){
		// An already open message box is reused, so its texts and callback are overwritten.
		showUI ("ui/messageBox/messageBox");
		GameObject obj = getUI ("ui/messageBox/messageBox");
		MessageBoxUI messageUI = obj.GetComponentInChildren<MessageBoxUI> ();
		messageUI.tileText.text = tile;
		messageUI.showText.text = showText;
		messageUI.closeCallBack = callBack;
		messageUI.callBackParam = param;
		messageUI.showCloseButton (isShowCloseButton);
		messageUI.showBtn (isShowBtn);
	}

	public static void showMessageBox1(string tile,string showText,Action<object> callBack = null,
		object param = null,bool isShowCloseButton = false){
		showUI ("ui/messageBox/messageBox1");
		GameObject obj = getUI ("ui/messageBox/messageBox1");
		MessageBoxUI1 messageUI = obj.GetComponentInChildren<MessageBoxUI1> ();
		messageUI.tileText.text = tile;
		messageUI.showText.text = showText;
		messageUI.closeCallBack = callBack;
		messageUI.callBackParam = param;
		messageUI.showCloseButton (isShowCloseButton);
	}


	/// <summary>
	/// 主界面显示item
	/// </summary>
	public static void showUI(string uiPath){

		//---普通ui只显示一个,
		if (uiDic.ContainsKey(uiPath)) return;

		//---需要移除的ui
		if (_excludeUIPaths != null) {
			//---除了排行领取界面其余的排行界面需要移除
			if (uiPath == "ui/rankUI/rankRewardUI") {
				// The rank list survives only while the rank reward panel is being opened. Opening
				// any other panel takes it off the kept list, so that panel's sweep destroys it.
				_excludeUIPaths.Add ("ui/rankUI/rankUI");
			} else {
				_excludeUIPaths.Remove ("ui/rankUI/rankUI");
			}
		}

		//---需要保留的ui
		if (removeUIExcludePath.IndexOf (uiPath) == -1) {
			// Destroys every open panel whose path is not in excludeUI.
			removeAll (excludeUI);
		}

		if (!uiDic.ContainsKey(uiPath))
		{
			
			// The sound is skipped for listed paths and whenever no SoundManager exists.
			if (soundExcludeUIPaths.IndexOf (uiPath) == -1 
				&& SoundManager.instance != null) {

				SoundManager.instance.PlaySound (SoundEnum.openPanel);
			} 
			// Loads the prefab by path, creates an instance of it, and registers it under the same
			// path.
			GameObject uiPanel = GameObject.Instantiate(ResLoader.loadGameRes(uiPath)) as GameObject;
			uiDic[uiPath] = uiPanel;
		}
	}

	public static GameObject getUI (string uiPath)
	{
		if (uiDic.ContainsKey(uiPath))
		{
			return uiDic[uiPath];
		}
		else
		{
			// getUI returns null when the path is not open. Callers that use the result directly
			// need showUI to have run first.
			return null;
		}
	}

	/// <summary>
	/// 主界面移除item
	/// </summary>
	public static void removeUI(string uiPath){
		if (uiDic.ContainsKey(uiPath))
		{
			GameObject uiPanel =uiDic[uiPath];
			// The entry is removed from the dictionary before the GameObject is destroyed.
			uiDic.Remove(uiPath);
			GameObject.Destroy(uiPanel);
		}
	}

	/// <summary>
	/// 主界面移除所有item
	/// </summary>
	public static void removeAll(List <string> excludeUIPaths =null){

		string uiPath;

		bool isExcludePaths = true;

		// A null or empty list means that every panel is removed.
		if (excludeUIPaths == null || excludeUIPaths.Count == 0) {
			isExcludePaths = false;
		}

		// The keys are copied first because removeUI changes uiDic while this loop runs.
		List <string> _removeList = new List<string> (uiDic.Keys);

		for (int i=_removeList.Count-1; i>=0; i--) {

			uiPath = _removeList [i];

			if (isExcludePaths) {

				if (excludeUIPaths.IndexOf (uiPath) == -1) {
					removeUI (uiPath);               
				}

			} else {
					
				removeUI (uiPath);
			}
		}

		_removeList.Clear ();
	}
}
