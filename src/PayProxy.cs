/*
 * Sends shop, purchase and payment requests to the server and applies each reply to local player
 * state. Each send method builds a MessageBody with getMessage, fills one request object and calls
 * send; receive parses the reply's type and passes it to one handler per type. Handlers check
 * messageCode first, then overwrite local diamonds, gold, relics and weapons with the totals in
 * the reply and update any open UI. The sc field keeps the last total-payment reply so
 * checkTotalPaymentReward can answer locally, and two callbacks return order-id results to the
 * code that started a purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;
using System.Text;
using System;
using gameRes;

public class PayProxy : Proxy
{
    public const string name = "payProxy";
    /// <summary>
    /// Last successful total-payment reply; while it is null, checkTotalPaymentReward returns
    /// false, and receiveTotalPaymentRewardR rewrites its claimed ids.
    /// </summary>
    private SCShowTotalPayment sc;
    /// <summary>
    /// Invoked with no arguments once the server acknowledges an order id sent by
    /// sendOrderIdToServer; an error code shows the prompt instead and skips it.
    /// </summary>
    public System.Action sendOrderCallBack;
    /// <summary>
    /// Receives the order id from a successful reply to sendGenOrderId; a failed reply never calls
    /// it.
    /// </summary>
    public Action<string> genOrderCallBack;

    public PayProxy() : base()
    {
    }

    /// <summary>
    /// The entries are MessageType enum names, so receive can turn eventData.type back into the
    /// enum with Enum.Parse.
    /// </summary>
    protected override string[] getEventTypes()
    {

        string[] types = {MessageType.MSG_ID_PAYMENT.ToString(),
            MessageType.MSG_ID_SHOW_TOTAL_PAYMENT.ToString(),
            MessageType.MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD.ToString(),
            MessageType.MSG_ID_BUY_GIFT.ToString(),
            MessageType.MSG_ID_BUY_WEAPON.ToString(),
            MessageType.MSG_ID_SHOW_SHOP.ToString(),
            MessageType.MSG_ID_RECIVE_VIP_REWARD.ToString(),
            MessageType.MSG_ID_GEN_ORDERID.ToString(),
            MessageType.MSG_ID_RECORD_ORDERID.ToString()
        };
        return types;
    }
    protected override void receive(EventData eventData)
    {

        // Enum.Parse throws on a string that is not a MessageType name; a type that parses but has
        // no case below is ignored.
        MessageType msgType = (MessageType)System.Enum.Parse(typeof(MessageType), eventData.type);
        switch (msgType)
        {
            case MessageType.MSG_ID_PAYMENT:
                this.paymentR((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_SHOW_TOTAL_PAYMENT:
                this.showTotalPaymentR((MessageBody)eventData.data);
                break;

            case MessageType.MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD:
                this.receiveTotalPaymentRewardR((MessageBody)eventData.data);
                break;

            case MessageType.MSG_ID_BUY_GIFT:
                this.buyGiftFun((MessageBody)eventData.data);
                break;

            case MessageType.MSG_ID_SHOW_SHOP:
                this.showShopFun((MessageBody)eventData.data);
                break;

            case MessageType.MSG_ID_BUY_WEAPON:
                this.buyWeaponFun((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_RECIVE_VIP_REWARD:
                this.reciveVipRewardFun((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_GEN_ORDERID:
                this.genOrderIdFun((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_RECORD_ORDERID:
                this.recordOrderId((MessageBody)eventData.data);
                break;
        }

    }
    private void recordOrderId(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        if (sendOrderCallBack != null)
            sendOrderCallBack();
    }
    private void genOrderIdFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCGenOrderId msg = data.scGenOrderId;
        if (genOrderCallBack != null)
            genOrderCallBack(msg.orderId);
    }
    /// <summary>
    /// The reply's diamond value is taken as the new total, as in the other handlers, and the VIP
    /// claim time is stamped with the local current time.
    /// </summary>
    private void reciveVipRewardFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCReciveVipReward msg = data.scReciveVipReward;
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, new Vector3());
        ShopManager.setLastReciveVipTime(GameControl.currentTime());
    }
    private void buyWeaponFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCBuyWeapon msg = data.scBuyWeapon;
        // msg.diamond is the server's new total, so its difference from the local count is the
        // change: 80 from the server against 100 locally gives -20, reported as a purchase of 20.
        // This must run before modifyDiamond overwrites the local value.
        int dDiamonds = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
        if (dDiamonds < 0)
        {
            TalkingDataPlugins.OnPurchase("buyWeapon", 1, -dDiamonds);
            TalkingDataPlugins.OnUse("buyWeapon", 1);
        }
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, new Vector3());
        int oldWeaponCount = HeroManager.instance.getWeapon(msg.heroLevel.heroId);
        HeroManager.instance.addWeapon(msg.heroLevel.heroId, (int)msg.heroLevel.amount);
        ActiveManager.instance.addProgress(ActiveType.getWeaponNum, 1);
        // Set bonuses are recomputed after each weapon change in these proxies so they match the
        // new counts.
        HeroManager.instance.refreshWeaponSetBonus();
        // The mall UI is updated only when getUI finds it; otherwise the changes above still
        // stand.
        GameObject ui = UIManager.getUI("ui/mallUI/mallUI");
        if (ui != null)
        {
            MallUI mallUI = ui.GetComponent<MallUI>();
            mallUI.setWeaponData(msg.count);
            mallUI.showBuyWeaponEffect(msg.heroLevel.heroId);
            
        }
    }
    private void showShopFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCShowShop msg = data.scShowShop;
        // showUI runs before getUI so the mall exists when it is looked up; a reply without a
        // buyWeapon section sets the weapon count to 0.
        UIManager.showUI("ui/mallUI/mallUI");
        GameObject ui = UIManager.getUI("ui/mallUI/mallUI");
        MallUI mallUI = ui.GetComponent<MallUI>();
        if (msg.buyWeapon != null)
        {
            mallUI.setWeaponData(msg.buyWeapon.count);
        }
        else
        {
            mallUI.setWeaponData(0);
        }
    }
    private void buyGiftFun(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCBuyGift msg = data.scBuyGift;
        // Same delta rule as buyWeaponFun: a negative value means diamonds were spent and is
        // reported as a positive amount.
        int dDiamonds = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
        if (dDiamonds < 0)
        {
            TalkingDataPlugins.OnPurchase("skillGiftBag", 1, -dDiamonds);
            TalkingDataPlugins.OnUse("skillGiftBag", 1);
        }
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, new Vector3());
        // Gift contents come from local config keyed by giftId; for an unknown id the diamond
        // change above still applies, but nothing is granted and only a log line is written.
        SkillGift gift = GameConfig.getModel<SkillGift>(msg.giftId);
        if (gift != null)
        {
            List<RewardIconEffectData> effectList = new List<RewardIconEffectData>();
            if (gift.gold > 0)
            {
                PlayerManager.instance.currentDataInfo.AddGold(gift.gold);
                RewardIconEffectData s = new RewardIconEffectData();
                s.iconType = rewardIconType.goldIcon;
                s.moneyNum = 5;
                // Five gold icons are shown, each standing for a fifth of the amount: a gift of
                // 1000 gold gives 5 icons of 200.
                s.meanShowNum = gift.gold / 5;
                effectList.Add(s);
            }
            if (gift.relices > 0)
            {
                PlayerManager.instance.currentDataInfo.AddRelic(gift.relices, false);
                RewardIconEffectData s = new RewardIconEffectData();
                s.iconType = rewardIconType.relicsIcon;
                s.moneyNum = 5;
                s.meanShowNum = gift.relices / 5;
                effectList.Add(s);
            }

            if (gift.skillInfos.Count > 0)
            {
                // Only these seven power-ups are matched against the gift's skill ids; a gift
                // skill that none of them carries is neither added nor shown. Each match queues an
                // icon and adds the count to the inventory.
                PowerUpID[] ids = new PowerUpID[] { PowerUpID.GuardianShieldForBig, PowerUpID.ClearSixSkillsCoolDownTime, PowerUpID.BOMBOM, PowerUpID.BonusCash, PowerUpID.HalfMonsterHP, PowerUpID.PowerOfHolding, PowerUpID.GuardianShield };
                for (int i = 0; i < ids.Length; i++)
                {
                    PowerDataInfo powerData = PowerUpManager.instance.GetPerkInfo(ids[i]);
                    for (int j = 0; j < gift.skillInfos.Count; j++)
                    {
                        if (powerData.skillID == gift.skillInfos[j].skillId)
                        {
                            RewardIconEffectData s = new RewardIconEffectData();
                            s.iconType = rewardIconType.skillShopIcon;
                            s.skillShopIconKey = powerData.powerUpID.ToString();
                            s.skillShopNum = gift.skillInfos[j].count;
                            s.meanShowNum = 1;
                            effectList.Add(s);
                            PowerUpManager.instance.AddPowerUpToInventory(ids[i], gift.skillInfos[j].count);
                        }
                    }
                }
            }
            // The effect UI opens only when at least one reward was added, and it receives the
            // whole list at once.
            if (effectList.Count > 0)
            {
                UIManager.showUI("ui/payBagUI/rewardIconEffectUI");
                GameObject iconEffectUI = UIManager.getUI("ui/payBagUI/rewardIconEffectUI");
                if (iconEffectUI != null)
                {
                    RewardIconEffectUI rewardIconEffectUI = iconEffectUI.GetComponent<RewardIconEffectUI>();
                    rewardIconEffectUI.setData(effectList, "skillGiftBag");
                }
            }
        }
        else
        {
            Debug.Log("技能礼包id错误:" + msg.giftId);
        }
    }
    /// <summary>
    /// Unlike the other handlers, a failure here returns without a prompt and leaves sc unchanged.
    /// </summary>
    private void showTotalPaymentR(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            return;
        }
        SCShowTotalPayment msg = data.scShowTotalPayment;
        // Stored before the listeners are notified, so checkTotalPaymentReward already sees the
        // new data inside the showTotalPayment action.
        sc = msg;
        if (ActionManager.showTotalPayment != null)
            ActionManager.showTotalPayment(msg);
        ShopManager.setTotalPaymentRewardList(msg.ids);

    }

    /// <summary>
    /// With sc.rmb at 30, a configured tier needing 30 whose id is not in sc.ids makes this true,
    /// while a tier needing 50 does not.
    /// </summary>
    public bool checkTotalPaymentReward()
    {
        if (sc == null)
            return false;
        GameResource gameRes = GameControl.gameConfig;
        List<TotalPaymentReward> rewards = gameRes.totalPaymentRewards;
        foreach (TotalPaymentReward item in rewards)
        {
            // 达到条件，未领取过
            if (sc.rmb >= item.rmb && sc.ids.IndexOf(item.id) == -1)
            {
                return true;
            }
        }
        return false;
    }
    private void receiveTotalPaymentRewardR(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCReciveTotalPaymentReward msg = data.scReciveTotalPaymentReward;
        ShopManager.setTotalPaymentRewardList(msg.ids);
        // Both deltas are taken before the modify calls overwrite the local totals; they drive the
        // analytics report and the icons, and the int cast drops any fraction.
        int diamond = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
        int relics = (int)(msg.relice - PlayerManager.instance.currentDataInfo.relics);
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, GameConst.diamondPoint);
        PlayerManager.instance.currentDataInfo.modifyRelics(msg.relice, false, GameConst.artifactPoint);

        // getWeaponByReward builds the icon list, and the diamond and relic icons are appended to
        // it below.
        List<RewardIconEffectData> weaponEffects = HeroManager.instance.getWeaponByReward(msg.heroLevels);
        int level = HeroManager.instance.refreshHeroWeapon(msg.heroLevels);
        HeroManager.instance.refreshWeaponSetBonus();
        if (diamond > 0)
        {
            TalkingDataPlugins.OnReward(diamond, "totalPaymentReward");
        }
        // The icons and the refresh of sc's claimed ids happen only when the pay bag UI is found;
        // the currency and weapon changes above apply either way.
        GameObject ui = UIManager.getUI("ui/payBagUI/payBagUI");
        if (ui != null)
        {
            if (diamond > 0)
            {
                RewardIconEffectData effectdata = new RewardIconEffectData();
                effectdata.iconType = rewardIconType.diamondIcon;
                effectdata.moneyNum = 1;
                effectdata.meanShowNum = diamond;
                weaponEffects.Add(effectdata);
            }
            if (relics > 0)
            {
                RewardIconEffectData effectdata = new RewardIconEffectData();
                effectdata.iconType = rewardIconType.relicsIcon;
                effectdata.moneyNum = 1;
                effectdata.meanShowNum = relics;
                weaponEffects.Add(effectdata);
            }
            // sc.ids is replaced in place with the server's claimed list so
            // checkTotalPaymentReward stops reporting tiers that were just claimed.
            sc.ids.Clear();
            sc.ids.AddRange(msg.ids);
            PayBagUI payBag = ui.GetComponent<PayBagUI>();
            payBag.getRewardCallBack(msg.ids, weaponEffects);
        }

    }
    /// <summary>
    /// After an OK code, a status other than 1 ends handling silently, so nothing is granted.
    /// </summary>
    private void paymentR(MessageBody data)
    {
        MessageCode code = data.messageCode;
        if (code != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        SCPayment msg = data.scPayment;
        if (msg.status != 1)
        {
            return;
        }
        ShopManager.addProduct(msg.productId);
        ShopManager.serverPaymentFinish();
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, GameConst.payBtnPoint);
        // Local gold is stored offset from the server value by Global.goldSyncServer: a server
        // value of 1000 with an offset of 500 stores 1500. TapBattleProxy uses the same offset.
        PlayerManager.instance.currentDataInfo.gold = msg.gold + Global.goldSyncServer;
        PlayerManager.instance.currentDataInfo.modifyRelics(msg.relics, false, GameConst.payBtnPoint);
        List<int> weaponIds = msg.weaponIds;
        for (int i = 0; i < weaponIds.Count; i++)
        {
            HeroManager.instance.addWeaponOnce(weaponIds[i]);
        }
        HeroManager.instance.refreshWeaponSetBonus();
        GameSetManager.removeIosOrderId(msg.orderId);
        if (menuUI.refreshListHandler != null)
        {
            menuUI.refreshListHandler();
        }
    }

    /// <summary>
    /// Carries the order id, product id and receipt, together with base gold, base relics and
    /// platform values taken from the local game state.
    /// </summary>
    public void sendPayment(string orderId,string productId, string receipt)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_PAYMENT);
        CSPayment msg = new CSPayment();
        msg.orderId = orderId;
        msg.productId = productId;
        // A null or empty receipt leaves msg.receipt unset; otherwise the Base64 text is decoded
        // to bytes, and Convert.FromBase64String throws on malformed input.
        if (!string.IsNullOrEmpty(receipt))
        {
            byte[] tep_byteArray = Convert.FromBase64String(receipt);
            string str = Encoding.Default.GetString(tep_byteArray);
            byte[] aa = Encoding.Default.GetBytes(str);
            msg.receipt = aa;
        }
        msg.baseGold = PlayerManager.instance.getNormalEnemyGold();
        msg.baseRelics = ArtifactManager.NextArtifactCost;
        msg.platformType = GameControl.currentPlatform;
        messageBody.csPayment = msg;
        this.send(messageBody);
    }

    public void sendShowTotalPayment()
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_SHOW_TOTAL_PAYMENT);
        CSShowTotalPayment msg = new CSShowTotalPayment();
        messageBody.csShowTotalPayment = msg;
        this.send(messageBody);
    }

    public void sendReciveTotalPaymentReward(int id)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD);
        CSReciveTotalPaymentReward msg = new CSReciveTotalPaymentReward();
        msg.id = id;
        messageBody.csReciveTotalPaymentReward = msg;
        this.send(messageBody);
    }

    public void sendBuyGift(int giftId)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_BUY_GIFT);
        CSBuyGift msg = new CSBuyGift();
        msg.giftId = giftId;
        messageBody.csBuyGift = msg;
        this.send(messageBody);
    }

    public void sendShowShop()
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_SHOW_SHOP);
        CSShowShop msg = new CSShowShop();
        messageBody.csShowShop = msg;
        this.send(messageBody);
    }

    public void sendBuyWeapon()
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_BUY_WEAPON);
        CSBuyWeapon msg = new CSBuyWeapon();
        messageBody.csBuyWeapon = msg;
        this.send(messageBody);
    }
    public void sendReciveVipReward()
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_RECIVE_VIP_REWARD);
        CSReciveVipReward msg = new CSReciveVipReward();
        messageBody.csReciveVipReward = msg;
        this.send(messageBody);
    }
    /// <summary>
    /// The reply to this request reaches genOrderCallBack with the new order id; the reply to
    /// sendOrderIdToServer reaches sendOrderCallBack.
    /// </summary>
    public void sendGenOrderId(string productId)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_GEN_ORDERID);
        CSGenOrderId msg = new CSGenOrderId();
        msg.productId = productId;
        messageBody.csGenOrderId = msg;
        this.send(messageBody);
    }
    public void sendOrderIdToServer(string orderId, string productId)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_RECORD_ORDERID);
        CSRecordOrderId msg = new CSRecordOrderId();
        msg.productId = productId;
        msg.orderId = orderId;
        messageBody.csRecordOrderId = msg;
        this.send(messageBody);
    }
}
