/*
 * Checks that MessageBody keeps its fields through protobuf-net serialization. roundTrip writes a
 * message to a memory stream, copies the bytes out and decodes a new MessageBody from them. The
 * first test fills shop, gift and payment-rebate fields, including empty sub-messages, repeated
 * fields, nested hero levels and a double, and compares each one after the round trip. The second
 * test decodes a message that has no code field and shows the code falls back to 0.
 */
using System.IO;
using pritanex.game;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    // Written as Proxy.send writes a request, read back as HttpUtil reads a reply.
    static MessageBody roundTrip(MessageBody mb)
    {
        // Serialize leaves the stream positioned at its end, so the stream is rewound before its
        // full length is copied into the array.
        Stream fsSer = new MemoryStream();
        Serializer.Serialize(fsSer, mb);
        byte[] data = new byte[fsSer.Length];
        fsSer.Seek(0, SeekOrigin.Begin);
        fsSer.Read(data, 0, data.Length);
        return Serializer.Deserialize<MessageBody>(new MemoryStream(data));
    }

    [Fact]
    public void ShopAndRebateMessagesSurviveTheWire()
    {
        MessageBody mb = new MessageBody();
        mb.messageType = MessageType.MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD;
        mb.messageCode = MessageCode.ORDER_HAD_OVER;
        mb.tapBattleStatus = BattleStatus.CLOSE;
        // CSShowShop, CSBuyWeapon and CSShowTotalPayment are set with no fields, and the NotNull
        // checks below show that an empty sub-message still comes back as an object and not as
        // null.
        mb.csShowShop = new CSShowShop();
        mb.scShowShop = new SCShowShop { buyWeapon = new SCBuyWeapon { count = 3 } };
        mb.csBuyWeapon = new CSBuyWeapon();
        mb.scBuyWeapon = new SCBuyWeapon { diamond = 70, count = 4, heroLevel = new HeroLevel { heroId = 1005, amount = 2 } };
        mb.csBuyGift = new CSBuyGift { giftId = 2 };
        mb.scBuyGift = new SCBuyGift { giftId = 2, diamond = 40 };
        mb.csShowTotalPayment = new CSShowTotalPayment();
        mb.scShowTotalPayment = new SCShowTotalPayment { rmb = 98 };
        mb.scShowTotalPayment.ids.Add(1);
        mb.csReciveTotalPaymentReward = new CSReciveTotalPaymentReward { id = 2 };
        // 12.5 is exact in binary, so the exact Assert.Equal on the double cannot fail through
        // rounding.
        mb.scReciveTotalPaymentReward = new SCReciveTotalPaymentReward { diamond = 500, relice = 12.5 };
        mb.scReciveTotalPaymentReward.ids.Add(2);
        mb.scReciveTotalPaymentReward.heroLevels.Add(new HeroLevel { heroId = 1001, level = 3, amount = 6, respawnTime = 99 });

        MessageBody r = roundTrip(mb);

        Assert.Equal("MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD", r.messageType.ToString());
        Assert.Equal("ORDER_HAD_OVER", r.messageCode.ToString());
        Assert.Equal(BattleStatus.CLOSE, r.tapBattleStatus);
        Assert.NotNull(r.csShowShop);
        Assert.NotNull(r.csBuyWeapon);
        Assert.NotNull(r.csShowTotalPayment);
        Assert.Equal(3, r.scShowShop.buyWeapon.count);
        Assert.Equal(new[] { 70, 4, 1005, 2 }, new[] { r.scBuyWeapon.diamond, r.scBuyWeapon.count, r.scBuyWeapon.heroLevel.heroId, (int)r.scBuyWeapon.heroLevel.amount });
        Assert.Equal(2, r.csBuyGift.giftId);
        Assert.Equal(40, r.scBuyGift.diamond);
        Assert.Equal(98, r.scShowTotalPayment.rmb);
        Assert.Equal(new[] { 1 }, r.scShowTotalPayment.ids);
        Assert.Equal(2, r.csReciveTotalPaymentReward.id);
        SCReciveTotalPaymentReward sc = r.scReciveTotalPaymentReward;
        Assert.Equal(new[] { 2 }, sc.ids);
        Assert.Equal(500, sc.diamond);
        Assert.Equal(12.5, sc.relice);
        Assert.Equal(new[] { 1001, 3, 6, 99 }, new[] { sc.heroLevels[0].heroId, sc.heroLevels[0].level, (int)sc.heroLevels[0].amount, sc.heroLevels[0].respawnTime });
    }

    // NetManager reports a reply whose code reads "0" as broken, so no MessageCode may be 0.
    [Fact]
    public void ReplyWithoutCodeReadsAsZero()
    {
        // These bytes carry only messageType; messageCode is absent, so it keeps its default of 0,
        // and ToString gives "0" because no MessageCode member has that value.
        MessageBody r = Serializer.Deserialize<MessageBody>(new MemoryStream(new byte[] { 0x08, 0x01 }));
        Assert.Equal(MessageType.MSG_ID_CHECK_VERSION, r.messageType);
        Assert.Equal("0", r.messageCode.ToString());
    }
}
