/*
 * Handles real-money purchases and the purchase state that the shop reads. init copies the
 * player's purchased product ids into a static list. On its first call it also registers iOS store
 * products and callbacks, or the Android SDK pay event; it then loads the iOS store again on every
 * call. buyItem shows ui/MarkUI and sets isShopping, and the platform callbacks clear both and
 * forward order data to the pay proxy. iOS orders are saved through GameSetManager before they are
 * sent, and they are sent again after each successful store init. The other static helpers answer
 * first-buy, VIP and shop-list questions from this shared state.
 */
using UnityEngine;
using System.Collections.Generic;
using gameRes;

public class ShopManager
{
	/// <summary>
	/// Set after the first init, so store products and event handlers are added only once even
	/// though init runs again to reload ids and the store.
	/// </summary>
	private static bool IsInitialized = false;
	private static int vipDay = 0;
	/// <summary>
	/// Stored time passed to GameControl.ConvertIntDateTime in isReciveVipReward; 0 means no reward
	/// time is recorded.
	/// </summary>
	private static int lastReciveVipTime = 0;

	public static void init()
	{

		// Clearing first makes init a full replace, so repeated calls never duplicate ids.
		_productIds.Clear ();

		LoginProxy userProxy = NetManager.getProxyByName ("loginProxy") as LoginProxy;

		global::pritanex.game.Player player = userProxy.currentPlayer;

		if (player.productIds.Count > 0) {
			_productIds.AddRange (player.productIds);
		}


		if (!IsInitialized) {

			// Every configured PayInfo product id is registered with the store before the handlers
			// are attached.
			if(Application.platform == RuntimePlatform.IPhonePlayer) {

				Dictionary<int,PayInfo> list = GameConfig.getDatas<PayInfo>();
				
				foreach(PayInfo pi in list.Values) {
					
					ISN_Singleton<IOSInAppPurchaseManager>.Instance.addProductId (pi.producId);
					
				}


				ISN_Singleton<IOSInAppPurchaseManager>.Instance.OnStoreKitInitComplete += OnStoreKitInitComplete;
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.OnTransactionComplete += OnTransactionComplete;
				ISN_Singleton<IOSInAppPurchaseManager>.Instance.OnRestoreComplete += OnRestoreComplete;

			}
			else if(Application.platform == RuntimePlatform.Android) {

    			ActionManager.platformSDKPayEvent += androidPayEvent;

			}
			IsInitialized = true;
		}

		// Unlike the registration above, this runs on every call, so the store is loaded again
		// each time init is called.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			ISN_Singleton<IOSInAppPurchaseManager>.Instance.loadStore ();
		}
	
	}

    //服务器支付验证成功

    private static void androidPayEvent(PlatformMessageTypePayStats stats,object[] arr)
    {

        // A Server status means the SDK payment still needs server verification; any other status
        // only ends the purchase UI state.
        if (stats == PlatformMessageTypePayStats.Server)
        {

            androidLoopCheckServerStats();
        }
        else
        {

           serverPaymentFinish();
        }

    }


    /// <summary>
    /// Closes the overlay and clears isShopping; it is public, so code outside this class can also
    /// end the purchase state.
    /// </summary>
    public static void serverPaymentFinish()
    {

        UIManager.removeUI("ui/MarkUI");
        isShopping = false;
    }


	//安卓loopCheck只为服务器验证订单
	public static void androidLoopCheckServerStats()
	{
		
		if(Application.platform == RuntimePlatform.Android) {

			// The Android order is stored with a null receipt before it is sent, through the same
			// GameSetManager call that iOS orders use.
			GameSetManager.saveIosOrderId (PlatformMessageHandle.current.orderId, PlatformMessageHandle.current.productCode,null);


			PayProxy payProxy = NetManager.getProxyByName ("payProxy") as PayProxy;
			payProxy.sendPayment (PlatformMessageHandle.current.orderId, PlatformMessageHandle.current.productCode, null);

		}

	}

	//支付结束
	private static void OnTransactionComplete(IOSStoreKitResponse response) {
		// The overlay is closed for every state, including Failed and Deferred, before the state
		// is examined.
		UIManager.removeUI ("ui/MarkUI");
        isShopping = false;

		
		switch(response.state) {
		   case InAppPurchaseState.Purchased:

  			// Saving before sending keeps a local copy; OnStoreKitInitComplete later resends the
  			// entries returned by GameSetManager.getOrders.
  			GameSetManager.saveIosOrderId (response.transactionIdentifier, response.productIdentifier, response.receipt);

			PayProxy payProxy = NetManager.getProxyByName ("payProxy") as PayProxy;
			payProxy.sendPayment (response.transactionIdentifier, response.productIdentifier, response.receipt);

			break;
		// Restored and Deferred transactions send nothing to the server.
		case InAppPurchaseState.Restored:
			break;

		case InAppPurchaseState.Deferred:
			break;

		case InAppPurchaseState.Failed:

			Debug.Log("Transaction failed with error, code: " + response.error.code);
			Debug.Log("Transaction failed with error, description: " + response.error.description);
			break;
		}
	}

	//所有交易
	private static void OnRestoreComplete(IOSStoreKitRestoreResponce res) {
	}

	//商店初始化
     	private static void OnStoreKitInitComplete(ISN_Result result) 
	{
		if(result.IsSucceeded) {

			// Every saved order is sent again on each successful store load.
			List<string> iapHistory = GameSetManager.getOrders ();
			if (iapHistory.Count > 0) {

				string str = string.Empty;

				PayProxy payProxy = NetManager.getProxyByName ("payProxy") as PayProxy;

				for (int i = 0; i < iapHistory.Count; i++) {
						
						str = iapHistory [i];
						// Each entry is split on '#', and parts 0, 1 and 2 go out as transaction
						// id, product id and receipt, so every entry needs at least three parts.
						string[] str1 = StringUtil.splitString (str, "#");

						payProxy.sendPayment (str1 [0], str1 [1], str1 [2]);
				}
			}
		} else {


			Debug.Log ("商店初始化失败 错误码:" + result.error.code + "错误描述:" + result.error.description);

		}
	}
    /// <summary>
    /// True from buyItem until a transaction callback or serverPaymentFinish ends the purchase;
    /// only this class can set it.
    /// </summary>
    public static bool isShopping { get; private set; }
	//商品列表
	private static List<string> _productIds = new List<string>();

	/// <summary>
	/// Starts a purchase on iOS or Android only. Both paths show ui/MarkUI, set isShopping and
	/// report a charge request carrying the diamond count of the linked GiftInfo, or 0 when there
	/// is none.
	/// </summary>
	public static void buyItem(PayInfo pi){

		if (Application.platform == RuntimePlatform.IPhonePlayer) {

			UIManager.showUI("ui/MarkUI");

            isShopping = true;

			ISN_Singleton<IOSInAppPurchaseManager>.Instance.buyProduct (pi.producId);
	
			// The analytics order id is built from the product id, the same call that addProduct
			// uses when it reports success.
			string orderId = TalkingDataPlugins.createOrderId(pi.producId);

			GiftInfo gi = GameConfig.getModel<GiftInfo>(pi.giftId);

			int diamondNum = 0;

			if(gi!=null) {
				diamondNum = gi.diamondNum;
			}

			TalkingDataPlugins.onChargeRequest(orderId, pi.name, pi.rmb, "CNY", diamondNum, "iosPay");
		}
		else if(Application.platform == RuntimePlatform.Android) {

			UIManager.showUI("ui/MarkUI");

            isShopping = true;

			string orderId = TalkingDataPlugins.createOrderId(pi.producId);

			GiftInfo gi = GameConfig.getModel<GiftInfo>(pi.giftId);
			
			int diamondNum = 0;
			
			if(gi!=null) {
				diamondNum = gi.diamondNum;
			}

            TalkingDataPlugins.onChargeRequest(orderId, pi.name, pi.rmb, "CNY", diamondNum, GameControl.currentPlatform.ToString());


			// When the isUseAnySdk config equals "true", the SDK pays with an empty order id;
			// otherwise only UC and XIAOMI start a payment here.
			if (ParseConfig.getValueByKey ("isUseAnySdk") == "true") {

				PlatformMessageHandle.current.payment (string.Empty, pi.producId, pi.rmb);

			}
			else{
				
				if (GameControl.currentPlatform == global::pritanex.game.PlatformType.UC) {

					PlatformMessageHandle.current.payment (string.Empty, pi.producId, pi.rmb);

				} else if (GameControl.currentPlatform == global::pritanex.game.PlatformType.XIAOMI) {

					PayProxy payProxy = NetManager.getProxyByName ("payProxy") as PayProxy;
					
					// The callback is stored on the shared proxy and replaces any earlier one. It
					// captures pi, so the payment uses this item once the server returns an order
					// id.
					payProxy.genOrderCallBack = delegate(string serverOrderId) {

						PlatformMessageHandle.current.payment (serverOrderId, pi.producId, pi.rmb);
						
					};
					
					payProxy.sendGenOrderId (pi.producId);
				
				} 

			}
			
	
		}
	}//end method

	
	/// <summary>
	/// Handles shop entries: pay entries only open the welfare UI, and skill entries spend one
	/// stored power-up and apply it.
	/// </summary>
	public static void buyItem(ShopDataInfo sdi) {

		if (sdi.type == ShopDataType.pay) {

			//if it is montyh card
			if(sdi.payInfo.id==7)
			{
				// Any other pay id does nothing here; the tab switches only if the UI's GameObject
				// is found.
				UIManager.showUI("ui/welfareUI/welfareUI");
				GameObject g = UIManager.getUI ("ui/welfareUI/welfareUI");
				if(g!=null)
				{

					WelfareUI welfareUi = g.GetComponent<WelfareUI>();
					welfareUi.setTabType(WelfareType.WelfareType_monthCard);

				}

			}

		}
		else if (sdi.type == ShopDataType.skill) {
			// Nothing further happens unless a stored power-up of this kind was spent.
			bool didSpend = PowerUpManager.instance.trySpendPowerUp (sdi.pdi.powerUpID);
		

			if (didSpend) 
			{
				// BonusCash is applied by PowerUpManager and reported to the server as a use at
				// level 1 with release time 0; other power-ups trigger their linked active skill
				// instead.
				if(sdi.pdi.powerUpID == PowerUpID.BonusCash)
				{
					PowerUpManager.instance.PowerUpActivated (sdi.pdi);//数据 + 1
					UseSkillProxy useSkillProxy = NetManager.getProxyByName ("useSkillProxy") as UseSkillProxy;
					useSkillProxy.addPlayeSkillToList (sdi.pdi.skillID, 1, 0);
					useSkillProxy.sendUseSkill();
				}
				else{
					// The cast treats the power-up's skillID as an active skill, which fires only
					// when IsSkillActivatable allows it.
					ActiveSkillDataInfo active= SkillManager.instance.getSkillById(sdi.pdi.skillID) as ActiveSkillDataInfo;
					if(active.IsSkillActivatable())
					{
						PlayerManager.instance.ActivateActiveSkill(sdi.pdi.skillID, false, true);
					}
				}
			}
		}
	}

	private static List<int> _totalPaymentRewardList = new List<int> ();


	/// <summary>
	/// Records a completed purchase and reports it to TalkingData; duplicates are kept, so
	/// getProductIdsCount counts repeat buys.
	/// </summary>
	public static void addProduct(string tmp)
	{
		_productIds.Add (tmp);

		TalkingDataPlugins.onChargeSuccess (TalkingDataPlugins.createOrderId (tmp));
	}

	/// <summary>
	/// Null or empty input leaves the purchased list empty.
	/// </summary>
	public static void resetProduct(List<string> list)
	{

		_productIds.Clear ();

		if (list != null && list.Count > 0) {
			_productIds.AddRange (list);
		}

	} 

	#region 商品购买的判断验证
    
	public static int getProductIdsCount()
	{
		return _productIds.Count;


	}

	//是否已经充值过任意数额
	public static bool isPayRMB()
	{
		if(_productIds.Count > 0)
		{
			return true;
		}

		return false;
	}
	//是否已经充值月卡
	public static bool isPayMonthCard()
    {
		// The month card counts as bought while the VIP day count set through setVipDay is
		// positive.
		if (vipDay > 0) {
			return true;
		}

		return false;
	}

	public static void setVipDay(int day) {
		vipDay = day;
	}

	public static void setLastReciveVipTime(int time)
	{
		lastReciveVipTime = time;
	}

	/// <summary>
	/// Returns true while the current time is still before the first 08:00 reset after the last
	/// claim. A claim at 10:00 resets at 08:00 the next day, and a claim at 06:00 resets at 08:00
	/// the same day. Past that point, or with a zero time, it returns false.
	/// </summary>
	public static bool isReciveVipReward()
	{
		if(lastReciveVipTime == 0){
			return false;
		}

		System.DateTime lastTime = GameControl.ConvertIntDateTime (lastReciveVipTime);

		System.DateTime currentTime = GameControl.GetCurrentUTCTime ();

		System.DateTime lastResetTime = new System.DateTime (lastTime.Year, lastTime.Month, lastTime.Day, 8, 0, 0);

		//凌晨8点之后进入游戏
		if (lastTime.Hour >= 8) {
			lastResetTime = lastResetTime.AddDays (1);
		}

		double subSecond = (currentTime-lastResetTime).TotalSeconds;

		if (subSecond > 0) {
			//生成了一天之后
			return false;
		}

		return true;
	}

	public static int getVipDay()
	{
		return vipDay;
	}

	/// <summary>
	/// Appends to the caller's list without clearing it. The payInfo 7 entry comes first, only when
	/// isShowByBundleVersion allows it, then one skill entry per power-up in array order.
	/// </summary>
	public static void getListShopDataInfo(List<ShopDataInfo> list)
	{
		ShopDataInfo sdi;
		PowerUpID[] array = new PowerUpID[7]{PowerUpID.BonusCash, PowerUpID.PowerOfHolding, 
				PowerUpID.ClearSixSkillsCoolDownTime, PowerUpID.HalfMonsterHP,
				PowerUpID.BOMBOM ,PowerUpID.GuardianShield, PowerUpID.GuardianShieldForBig};

		PowerDataInfo pdi;

		PayInfo pi = GameConfig.getModel<PayInfo> (7);
		sdi = new ShopDataInfo ();
		sdi.payInfo = pi;
		sdi.type = ShopDataType.pay;
		bool isShow = isShowByBundleVersion ();
		if (isShow) {
			list.Add (sdi);
		}

		for(int i=0;i<array.Length;i++)
		{
			pdi = PowerUpManager.instance.GetPerkInfo (array [i]);
			sdi = new ShopDataInfo ();
			sdi.pdi = pdi;
			sdi.type = ShopDataType.skill;
			list.Add (sdi);
		}
	}

	/// <summary>
	/// True when this product id is not in the purchased list.
	/// </summary>
	public static bool isFirstBuy(PayInfo pi)
	{
		if(_productIds.IndexOf(pi.producId) == -1)
		{
			return true;
		}
		return false;
	}


    /// <summary>
    /// These two fields gate payInfo 7 for one app version: when Application.version equals
    /// isShowVersion, isShow decides whether it appears.
    /// </summary>
    public static string isShowVersion = string.Empty;
    public static bool isShow = false;

    /// <summary>
    /// Shared buffer: getPayList clears and refills this same list, so a list returned earlier
    /// changes on the next call.
    /// </summary>
    private static List<PayInfo> payInfoDatas = new List<PayInfo>();
    public static List<PayInfo> getPayList()
    {

        payInfoDatas.Clear();

        List<PayInfo> tmp = GameControl.gameConfig.payInfo;

        bool isShow = isShowByBundleVersion();

        for (int i = 0; i < tmp.Count; i++)
        {

            // Only id 7 is filtered. The local isShow hides the static field of the same name.
            if (!isShow && tmp[i].id == 7) { continue; }

            payInfoDatas.Add(tmp[i]);
        }

        return payInfoDatas;

    }

	/// <summary>
	/// Copies the ids; null leaves the list empty.
	/// </summary>
	public static void setTotalPaymentRewardList(List<int> list)
	{
		_totalPaymentRewardList.Clear ();

		if (list != null) {
			_totalPaymentRewardList.AddRange(list);
		}

	}

	public static List<int> totalPaymentRewardList {

		get {
			return _totalPaymentRewardList;
		}
	}

	/// <summary>
	/// Example: with isShowVersion equal to the running version and isShow false, the result is
	/// false; if the versions differ, the result is true whatever isShow holds.
	/// </summary>
	public static bool isShowByBundleVersion()
	{
		if (isShowVersion == Application.version) {
			return isShow;
		}

		return true;
	}

	#endregion
}
