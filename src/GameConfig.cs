/*
 * Builds a per-type lookup cache from the loaded game configuration and answers lookups against
 * it. parse must run before any getter: it empties the cache and then runs each parser in turn.
 * Each parser reads one list from GameControl.gameConfig, indexes its entries by an int key and
 * stores that dictionary under the entry's System.Type. The generic getters fetch a dictionary by
 * type and cast it back. The rank and tap-battle lookups scan entries by range or by score and
 * rely on adjustments made during parsing: the last rank band is opened up to int.MaxValue, reward
 * rows are sorted by id and the maximum score is recorded.
 */
using UnityEngine;
using System.Collections.Generic;

using gameRes;

/// <summary>
/// 游戏原始配表数据转换类
/// </summary>
public static class GameConfig
{
	/// <summary>
	/// Maps an entry type to its index dictionary, stored as object. Each getter casts it back to
	/// the shape that type was stored with; indexing a type that was never parsed throws
	/// KeyNotFoundException.
	/// </summary>
	private static Dictionary<System.Type,System.Object> data = new Dictionary<System.Type, System.Object>();
    public static MapDataObject mapData;

    /// <summary>
    /// Filled only by parseFilterName. parse does not clear it, so its entries accumulate across
    /// calls to parse.
    /// </summary>
    public static List<string> filterNames = new List<string>();//昵称 过滤列表

    //qte最大等级
    public static int tapBattleQteMaxLv = 0;
    /// <summary>
    /// Highest score over all reward rows, set by parseTapBattleRewardInfo; getTapBattleReward
    /// clamps its input to this value.
    /// </summary>
    public static int tapBattleQteMaxScore = 0;


    //解析配表数据
	public static void parse()
	{
		// Every parser registers its type with Dictionary.Add, which throws on a key already
		// present, so the cache must be emptied before the parsers run again.
		data.Clear();
		// Any parser that throws, for example on a duplicate key or an unknown enum name, stops
		// the whole sequence and leaves the later types unregistered.
		parseHeroInfo();
		parsePassiveSkillInfo();
		parseArtifactInfo();
		parseActiveSkillInfo();
        parsePowerUpInfo();
        parseTrophyInfo();
        parseRankInfo();
        parseAngerInfo();
        parseWeekBattleInfo();
        parseTapBattleQteInfo();
        parseTapBattleRewardInfo();
		parseActiveTaskInfo ();
		parsePayInfo();
		parseGiftInfo();
        parseFilterName();
        parseNewPlayer();
        parseTotalPaymentReward();
        parseSkillGift();
        parseLoginReward();
        parseEverydayTask();
    }

    public static RankInfo getRankInfo(int rank)
    {
        Dictionary<int, RankInfo> datas = getDatas<RankInfo>();

        // Returns the first value whose inclusive range contains rank. parseRankInfo sets the last
        // row's endRank to int.MaxValue, so every rank at or above that row's startRank finds a
        // match.
        foreach (var item in datas.Values)
        {
            if (rank >= item.startRank && rank <= item.endRank)
            {
                return item;
            }
        }

        return null;
    }

    //获取本周自己段位信息
    public static WeekBattleInfo getWeekBattleInfo(int rank)
    {
        Dictionary<int, WeekBattleInfo> datas = getDatas<WeekBattleInfo>();

        foreach (var item in datas.Values)
        {
            if (rank >= item.startRank && rank <= item.endRank)
            {
                return item;
            }
        }

        return null;
    }

    //获取本周自己段位信息下一级排名信息
    public static WeekBattleInfo getWeekBattleInfoNextLevel(int rank)
    {
        // Sorts the shared config list itself, in descending order of startRank, so its order
        // changes for every other reader. For example, bands starting at 1, 11 and 51 become 51,
        // 11, 1.
        List<WeekBattleInfo> list = GameControl.gameConfig.weekBattleInfo;
        list.Sort((a, b) => {
            if (a.startRank < b.startRank)
            {
                return 1;
            }
            else if (a.startRank > b.startRank)
            {
                return -1;
            }
            return 0;
        });

        WeekBattleInfo info;
        int index = -1;
        for (int i = 0; i < list.Count;i++ )
        {
            info = list[i];
            if (rank >= info.startRank && rank <= info.endRank)
            {
                index = i;
                break;
            }
        }

        // The next level is the entry after the match, which is the band with the next lower
        // startRank. In the example above, rank 20 matches 11 at index 1 and the band starting at
        // 1 is returned. A match in the last position returns null.
        if (index + 1 >= list.Count)
        {
            return null;
        }
        else
        {
            return list[index + 1];
        }
    }

    public static TapBattleRewardInfo getTapBattleReward(int score)
    {
        // Clamping guarantees a match whenever the list is not empty, because the row that holds
        // the maximum score always satisfies the test below.
        if (score > tapBattleQteMaxScore)
        {
            score = tapBattleQteMaxScore;
        }

        List<TapBattleRewardInfo> list = GameControl.gameConfig.tapBattleRewardInfo;
        // The list was sorted by ascending id during parsing. The first row in that order whose
        // score reaches the input wins. With scores 100, 200 and 300, an input of 150 returns the
        // 200 row, and 500 is clamped to 300 and returns the 300 row.
        for (int i = 0; i < list.Count; i++) 
        {
            if (list[i].score >= score)
            {
                return list[i];
            }
        }
        return null;
    }

    //获取等级对应的属性数据
	public static Dictionary<int,T> getDatas<T>()
	{
        // The as-cast yields null if T was stored under a different key shape.
        Dictionary<int, T> dic = data[typeof(T)] as Dictionary<int, T>;
        return dic;
    }
    //获取属性数据
    public static Dictionary<float, T> getDatasByFloat<T>()
    {
        // This expects a float-keyed dictionary under typeof(T). For any other shape the as-cast
        // yields null.
        Dictionary<float, T> dic = data[typeof(T)] as Dictionary<float, T>;
        return dic;
    }
	//获取属性数据
	public static T getModel<T>(int id)
	{
		Dictionary<int,T> dic = data[typeof(T)] as Dictionary<int,T>;
        // An id that is absent returns default(T), which is null for reference types. A type that
        // is absent still throws.
        if(dic.ContainsKey(id)==false)
        {
            return default(T);
        }
		return dic[id];
	}
    public static T getModel<T>(float id)
    {
        Dictionary<float, T> dic = data[typeof(T)] as Dictionary<float, T>;
        // Unlike the int overload, an id that is absent throws KeyNotFoundException.
        return dic[id];
    }
    //获取对应等级的属性数据
	public static T getModel<T>(int id,int lv)
	{
        // Requires a two-level dictionary: id first, then level. A missing id or level throws.
        Dictionary<int, Dictionary<int, T>> dic = data[typeof(T)] as Dictionary<int, Dictionary<int, T>>;
		Dictionary<int,T> ldic = dic[id];
		return ldic[lv];

	}

	/// <summary>
	/// 解析英雄信息
	/// </summary>
	private static void parseHeroInfo()
	{
        Dictionary<int, HeroInfo> dic = new Dictionary<int, HeroInfo>();
		// The dictionary is registered before it is filled, so a failure partway through leaves it
		// in the cache holding only some of its entries.
		data.Add(typeof(HeroInfo),dic);
		// Throws NullReferenceException if gameConfig is not a GameResource, because the as-cast
		// then yields null.
		GameResource tmp = GameControl.gameConfig as GameResource;
		//解析英雄信息
		IList<HeroInfo> tmp1 = tmp.heroInfos;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			// Add throws ArgumentException when two rows share an id.
			dic.Add(tmp1[i].id,tmp1[i]);
		}
    }

	/// <summary>
	/// 解析被动技能
	/// </summary>
	private static void parsePassiveSkillInfo()
	{
		Dictionary<int,PassiveSkillInfo> dic = new Dictionary<int, PassiveSkillInfo>();
		data.Add(typeof(PassiveSkillInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;
		IList<PassiveSkillInfo> tmp1 = tmp.passiveSkillInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			dic.Add(tmp1[i].skillId,tmp1[i]);
		}
    }

	/// <summary>
	/// 解析神器
	/// </summary>
	private static void parseArtifactInfo()
	{
		Dictionary<int,ArtifactsInfo> dic = new Dictionary<int, ArtifactsInfo>();
		data.Add(typeof(ArtifactsInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;
		IList<ArtifactsInfo> tmp1 = tmp.artifactsInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			dic.Add(tmp1[i].id,tmp1[i]);
		}
    }

	/// <summary>
	/// 解析主动技能
	/// </summary>
	private static void parseActiveSkillInfo()
	{
		Dictionary<int,ActiveSkillsInfo> dic = new Dictionary<int, ActiveSkillsInfo>();
		data.Add(typeof(ActiveSkillsInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;
		IList<ActiveSkillsInfo> tmp1 = tmp.activeSkillsInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			dic.Add(tmp1[i].skillId,tmp1[i]);
		}

    }
    /// <summary>
    /// 解析道具
    /// </summary>
    private static void parsePowerUpInfo()
    {
        Dictionary<int, PowerUpInfo> dic = new Dictionary<int, PowerUpInfo>();
        data.Add(typeof(PowerUpInfo), dic);

        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<PowerUpInfo> tmp1 = tmp.powerUpInfo;
        int i = 0;
        int l = tmp1.Count;
        PowerUpInfo info;
        PowerUpID powerupID;
        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            // The row stores the enum member's name as a string, and the dictionary key is that
            // member's int value. A name that is not defined in PowerUpID makes Enum.Parse throw.
            powerupID = (PowerUpID)System.Enum.Parse(typeof(PowerUpID), info.powerUpID);
            dic.Add((int)powerupID, info);
        }
    }
    /// <summary>
    /// 解析成就
    /// </summary>
    private static void parseTrophyInfo()
    {
        Dictionary<int, TrophiesInfo> dic = new Dictionary<int, TrophiesInfo>();
        data.Add(typeof(TrophiesInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<TrophiesInfo> tmp1 = tmp.trophiesInfo;
        int i = 0;
        int l = tmp1.Count;
        TrophiesInfo info;
        TrophyType trophyID;
        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            trophyID = (TrophyType)System.Enum.Parse(typeof(TrophyType), info.trophiesInfoID);
            dic.Add((int)trophyID, info);
        }
    }
    /// <summary>
    /// 解析排名奖励
    /// </summary>
    private static void parseRankInfo()
    {
        Dictionary<int, RankInfo> dic = new Dictionary<int, RankInfo>();
        data.Add(typeof(RankInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<RankInfo> tmp1 = tmp.rankInfo;
        int i = 0;
        int l = tmp1.Count;
        RankInfo info;

        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            // This overwrites the config object itself, so the last band in list order covers
            // every higher rank.
            if(i == l - 1)
            {
                info.endRank = int.MaxValue;
            }
            dic.Add(info.startRank, info);
        }
    }

    /// <summary>
    /// 解析激情时间段的时间
    /// </summary>
    private static void parseAngerInfo()
    {
        Dictionary<int, AngerInfo> dic = new Dictionary<int, AngerInfo>();
        data.Add(typeof(AngerInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<AngerInfo> tmp1 = tmp.angerInfo;
        int i = 0;
        int l = tmp1.Count;
        AngerInfo info;

        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            dic.Add(info.level, info);
        }
    }

    /// <summary>
    /// 解析周战奖励
    /// </summary>
    private static void parseWeekBattleInfo()
    {
        Dictionary<int, WeekBattleInfo> dic = new Dictionary<int, WeekBattleInfo>();
        data.Add(typeof(WeekBattleInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        List<WeekBattleInfo> tmp1 = tmp.weekBattleInfo;
        int i = 0;
        int l = tmp1.Count;
        WeekBattleInfo info;

        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            dic.Add(info.startRank, info);
        }
    }

    /// <summary>
    /// 解析TapBattle QTE等级
    /// </summary>
    private static void parseTapBattleQteInfo()
    {
        tapBattleQteMaxLv = 0;

        Dictionary<int, TapBattleQteInfo> dic = new Dictionary<int, TapBattleQteInfo>();
        data.Add(typeof(TapBattleQteInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<TapBattleQteInfo> tmp1 = tmp.tapBattleQteInfo;
        int i = 0;
        int l = tmp1.Count;
        TapBattleQteInfo info;

        for (i = 0; i < l; i++)
        {
            info = tmp1[i];
            // If the list is empty or every level is 0 or lower, the maximum level stays 0.
            if (info.level > tapBattleQteMaxLv)
            {
                tapBattleQteMaxLv = info.level;
            }
            dic.Add(info.level, info);
        }

    }

    /// <summary>
    /// 解析TapBattle奖励
    /// </summary>
    private static void parseTapBattleRewardInfo()
    {
        tapBattleQteMaxScore = 0;

        Dictionary<int, TapBattleRewardInfo> dic = new Dictionary<int, TapBattleRewardInfo>();
        GameResource tmp = GameControl.gameConfig as GameResource;
        List<TapBattleRewardInfo> list = tmp.tapBattleRewardInfo;

        //排序
        list.Sort((left, right) =>
        {
            if (left.id > right.id)
            {
                return 1;
            }
            else if (left.id == right.id)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        });

        int i = 0;
        int l = list.Count;
        TapBattleRewardInfo info;

        for (i = 0; i < l; i++)
        {
            info = list[i];
            if(info.score > tapBattleQteMaxScore)
            {
                tapBattleQteMaxScore = info.score;
            }

            dic.Add(info.id, info);
        }

        // Unlike the other parsers, this one registers only after the loop, so a failure leaves
        // the type missing from the cache entirely.
        data.Add(typeof(TapBattleRewardInfo), dic);
    }

    /// <summary>
    /// 解析Active的Task
    /// </summary>
    private static void parseActiveTaskInfo() {
		Dictionary<int,gameRes.ActiveTaskInfo> dic = new Dictionary<int, gameRes.ActiveTaskInfo>();
		data.Add(typeof(gameRes.ActiveTaskInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;
		//解析Active的Task
		IList<gameRes.ActiveTaskInfo> tmp1 = tmp.activeTaskInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			// Entries are keyed by week, so each week may appear only once.
			dic.Add(tmp1[i].week,tmp1[i]);
		}
    }

	//解析充值
	private static void parsePayInfo() {
		Dictionary<int,gameRes.PayInfo> dic = new Dictionary<int, gameRes.PayInfo>();
		data.Add(typeof(gameRes.PayInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;

		IList<gameRes.PayInfo> tmp1 = tmp.payInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			gameRes.PayInfo info = tmp1[i];
			// Turns the two-character sequence backslash-n into a real newline, changing the
			// config object in place. A null description throws.
			info.firstDesc = info.firstDesc.Replace ("\\n", "\n"); 
			info.desc = info.desc.Replace ("\\n", "\n"); 
			dic.Add(info.id, info);
		}
	}

	//解析礼包
	private static void parseGiftInfo() {
		Dictionary<int,gameRes.GiftInfo> dic = new Dictionary<int, gameRes.GiftInfo>();
		data.Add(typeof(gameRes.GiftInfo),dic);
		GameResource tmp = GameControl.gameConfig as GameResource;

		IList<gameRes.GiftInfo> tmp1 = tmp.giftInfo;
		int i = 0;
		int l = tmp1.Count;
		for(i=0;i<l;i++)
		{
			gameRes.GiftInfo info = tmp1[i];
			dic.Add(info.giftId, info);
		}
	}

    //解析过滤名字
    private static void parseFilterName()
    {
        GameResource tmp = GameControl.gameConfig as GameResource;

        IList<gameRes.FilterPlayerNameInfo> tmp1 = tmp.filterPlayerNameInfo;
        int i = 0;
        int l = tmp1.Count;
        for (i = 0; i < l; i++)
        {
            gameRes.FilterPlayerNameInfo info = tmp1[i];
            // The names are appended to the list as they come, and duplicates are kept.
            filterNames.Add(info.name);
        }
    }

    //解析新手奖励
    private static void parseNewPlayer()
    {
        Dictionary<int, NewPlayerInfo> dic = new Dictionary<int, NewPlayerInfo>();
        data.Add(typeof(gameRes.NewPlayerInfo), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<NewPlayerInfo> list = tmp.newPlayerInfo;
        for (int i = 0; i < list.Count; i++)
        {
            dic.Add(list[i].id, list[i]);
        }
    }

    //解析累计充值
    private static void parseTotalPaymentReward()
    {
        Dictionary<int, TotalPaymentReward> dic = new Dictionary<int, TotalPaymentReward>();
        data.Add(typeof(gameRes.TotalPaymentReward), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<TotalPaymentReward> list = tmp.totalPaymentRewards;
        for (int i = 0; i < list.Count; i++)
        {
            dic.Add(list[i].id, list[i]);
        }
    }

    //解析技能礼包
    private static void parseSkillGift()
    {
        Dictionary<int, SkillGift> dic = new Dictionary<int, SkillGift>();
        data.Add(typeof(gameRes.SkillGift), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<SkillGift> list = tmp.skillGifts;
        for (int i = 0; i < list.Count; i++)
        {
            dic.Add(list[i].id, list[i]);
        }
    }

    //解析每日登陆
    private static void parseLoginReward()
    {
        Dictionary<int, LoginReward> dic = new Dictionary<int, LoginReward>();
        data.Add(typeof(gameRes.LoginReward), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<LoginReward> list = tmp.loginReward;
        for (int i = 0; i < list.Count; i++)
        {
            // Keyed by day number, which must be unique.
            dic.Add(list[i].day, list[i]);
        }
    }

    //解析每日任务
    private static void parseEverydayTask()
    {
        Dictionary<int, ResDailyQuest> dic = new Dictionary<int, ResDailyQuest>();
        data.Add(typeof(gameRes.ResDailyQuest), dic);
        GameResource tmp = GameControl.gameConfig as GameResource;
        IList<ResDailyQuest> list = tmp.resDailyQuest;
        for (int i = 0; i < list.Count; i++)
        {
            // Keyed by questId, which must be unique.
            dic.Add(list[i].questId, list[i]);
        }
    }
}
