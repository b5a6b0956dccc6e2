/*
 * Builds the list of welfare tabs to show and decides whether any of them has a pending reward for
 * a red dot. getList fills one shared static list that checkAllStats then scans. Each check asks a
 * manager or a network proxy about its own tab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WelfareHelper {

	public WelfareHelper () {
		
	}

	/// <summary>
	/// Shared by both methods and returned to callers. Each getList call rebuilds it, which also
	/// changes any list a caller still holds.
	/// </summary>
	private static List<WelfareType> btnList = new List<WelfareType>();

	public static List<WelfareType> getList()
	{
		btnList.Clear ();

		btnList.Add (WelfareType.WelfareType_loginReward);

		// The rank tab appears only once maxStage reaches 8.
		if (BattleManager.instance.maxStage >= 8) {
			btnList.Add (WelfareType.WelfareType_rank);
		}

		btnList.Add (WelfareType.WelfareType_everydayTask);

		bool isShowByBundleVersion = ShopManager.isShowByBundleVersion ();

		if (isShowByBundleVersion) {
			btnList.Add (WelfareType.WelfareType_monthCard);
		}

		int max = GameControl.gameConfig.totalPaymentRewards.Count;

		// The total-pay tab shows while the claimed rewards do not match the configured count.
		// Example: with 5 configured and 3 claimed, it is added.
		if (ShopManager.totalPaymentRewardList.Count != max){
			btnList.Add (WelfareType.WelfareType_totalPayReward);
		}

		btnList.Add (WelfareType.WelfareType_luckBox);
		btnList.Add (WelfareType.WelfareType_trophy);

		return btnList;
	}


	//检测是否有红点
	public static bool checkAllStats(){
		// The list is built only if empty, so the tabs reflect the last getList call.
		if (btnList.Count == 0) {
			getList ();
		}

		WelfareType welfareType;

		bool res = false;
		// Returns true at the first tab with a pending reward. luckBox has no branch here, so it
		// never sets the dot.
		for (int i=0; i<btnList.Count; i++) {
			
			welfareType = btnList[i];

			if (welfareType == WelfareType.WelfareType_activeTask) {
				res = checkActiveTask ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_loginReward) {
				res = checkLoginReward ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_trophy) {
				res = checkTrophy ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_rank) {
				res = checkRank ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_monthCard) {
				res = checkMonthCard ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_totalPayReward) {
				res = checkTotalPayReward ();
				if (res) {
					return true;
				}
			} else if (welfareType == WelfareType.WelfareType_everydayTask) {
				res = checkEverydayTask();
				if (res) {
					return true;
				}
			}
		}

		return false;
	}



	//检测活动任务
	public static bool checkActiveTask(){
		return false;
	}

	//检测登录奖励
	public static bool checkLoginReward(){

		LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;

		DateTime lastTime = GameControl.ConvertIntDateTime (loginProxy.currentPlayer.lastLoginRewardTime);
		DateTime currentTime = GameControl.GetCurrentUTCTime ();

		// A reward is pending when the last claim fell on a different calendar date than the
		// current UTC time.
		if (lastTime.Year == currentTime.Year &&
			lastTime.Month == currentTime.Month &&
			lastTime.Day == currentTime.Day) {

			return false;
		}

		return true;
	}

	//检测成就
	public static bool checkTrophy(){

		return TrophyManager.instance.NewTrophy ();
	}

	//检测排行
	public static bool checkRank(){
		
		RankProxy rankProxy = NetManager.getProxyByName("rankProxy") as RankProxy;

		return rankProxy.checkGetReward ();
	}

	//检测月卡
	public static bool checkMonthCard(){
		
		bool res =  ShopManager.isPayMonthCard ();

		//---没买月卡
		if (!res) {
			return false;
		}

		//---没领取奖励
		bool ress = ShopManager.isReciveVipReward ();

		// The dot shows only when a month card has been bought and its reward has not yet been
		// received.
		if (ress) {
			return false;
		}

		return true;
	}

	//检测累充奖励
	public static bool checkTotalPayReward(){
		PayProxy payProxy = NetManager.getProxyByName("payProxy") as PayProxy;
		return payProxy.checkTotalPaymentReward ();
	}

	//检测每日任务
	public static bool checkEverydayTask(){
		EverydayTaskProxy taskProxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;

		return taskProxy.canGetReward (); 
	}
}
