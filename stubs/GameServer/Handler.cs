// Stands in for the game's server: answers every client message from the request and the player's stored state.
using System;
using System.Collections.Generic;
using System.Linq;
using gameRes;
using pritanex.game;

namespace GameServer
{
	/// <summary>
	/// Replies echo the request's messageType and carry diamonds and relics as totals. Gold belongs to
	/// the client: the server keeps the last reported value and adds its own rewards to it.
	/// </summary>
	public class Handler
	{
		static readonly DateTime epoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		static readonly int[] luckCost = { 0, 20, 40, 80, 160, 320, 640, 1280, 2560 };
		readonly string path;
		readonly GameResource data;
		readonly Store store;
		readonly Random rnd = new Random();
		readonly List<int> heroIds;
		/// <summary>When set, the week battle and the daily tap battle are served; otherwise both stay CLOSE.</summary>
		public bool battles;
		/// <summary>The operator's marquee notices (data/notices.json), sent with each login or create.</summary>
		public SCGameNotice notices;
		int now;

		public Handler(string statePath, GameResource data)
		{
			path = statePath;
			this.data = data ?? new GameResource();
			// Hero 1000 is the player's own row; weapons go to the other heroes.
			heroIds = this.data.heroInfos.Select(x => x.id).Where(id => id != 1000).ToList();
			store = Store.load(path);
		}

		/// <summary>Seconds since 1970 the way the client counts them (GameControl.ConvertDateTimeInt).</summary>
		public static int time(DateTime t) { return (int)(t - epoch).TotalSeconds; }
		static DateTime day(int t) { return epoch.AddSeconds(t).Date; }

		public MessageBody Handle(MessageBody req)
		{
			lock (store)
			{
				now = time(DateTime.Now);
				MessageBody mb = new MessageBody { messageType = req.messageType, messageCode = MessageCode.OK,
					weekBattleStatus = BattleStatus.CLOSE, tapBattleStatus = BattleStatus.CLOSE };
				Saved s;
				bool kept = false;
				if (req.messageType == MessageType.MSG_ID_CHECK_VERSION)
				{
					mb.scCheckVersion = new SCCheckVersion { versionStatus = VersionStatus.NORMAL };
					return mb;
				}
				if (req.messageType == MessageType.MSG_ID_LOGIN)
					s = login(req, mb);
				else if (req.messageType == MessageType.MSG_ID_CREATE_PLAYER)
					s = create(req, mb);
				else
				{
					// No key means no character yet (player id 1): answered from a blank player that is not kept.
					s = req.sessionKey == "" ? newSaved(1) : store.players.Find(x => x.key == req.sessionKey);
					if (s == null)
					{
						mb.messageCode = MessageCode.SESSION_EXPIRE;
						mb.sessionKey = "";
						return mb;
					}
					daily(s);
					if (req.csDailyQuest != null)
						foreach (DailyQuest q in req.csDailyQuest.quests)
						{
							DailyQuest mine = s.quests.Find(x => x.questId == q.questId);
							if (mine != null && !mine.isOver)
								mine.progress = q.progress;
						}
					kept = store.players.Contains(s);
					mb.messageCode = handle(req, mb, s);
				}
				if (s != null && store.players.Contains(s))
				{
					battleStatus(mb, s);
					// Once a session: the client adds the notices it gets to those it already shows.
					if (req.messageType == MessageType.MSG_ID_LOGIN || req.messageType == MessageType.MSG_ID_CREATE_PLAYER)
						mb.scGameNotice = notices;
					kept = true;
				}
				if (kept)
					store.save(path);
				return mb;
			}
		}

		Saved login(MessageBody req, MessageBody mb)
		{
			string uid = req.csLogin == null ? "" : req.csLogin.platformUid;
			Saved s = (uid != "" ? store.players.Find(x => x.player.account == uid) : null)
				?? (req.sessionKey != "" ? store.players.Find(x => x.key == req.sessionKey) : null);
			mb.scLogin = new SCLogin { serverTime = now, isNewPlayer = s == null };
			mb.sessionKey = s == null ? "" : s.key;
			if (s == null)
				return null;
			Player p = s.player;
			if (s.rewardDay == p.loginDay && day(p.lastLoginRewardTime) < day(now))
				p.loginDay = p.loginDay % 7 + 1;
			daily(s);
			mb.scLogin.player = p;
			mb.scLogin.dailyQuest.AddRange(s.quests);
			mb.scLogin.lastFlushDailyTime = s.questFlush;
			return s;
		}

		Saved create(MessageBody req, MessageBody mb)
		{
			Saved s = newSaved(store.nextId++);
			CSCreatePlayer cs = req.csCreatePlayer;
			s.player.playerName = cs.playerName;
			s.player.platformType = cs.platformType;
			if (!string.IsNullOrEmpty(cs.platformUid) && !store.players.Exists(x => x.player.account == cs.platformUid))
				s.player.account = cs.platformUid;
			s.key = Guid.NewGuid().ToString("N");
			newQuests(s);
			store.players.Add(s);
			mb.sessionKey = s.key;
			mb.scCreatePlayer = new SCCreatePlayer { player = s.player, lastFlushDailyTime = s.questFlush };
			mb.scCreatePlayer.dailyQuest.AddRange(s.quests);
			return s;
		}

		Saved newSaved(long id)
		{
			return new Saved { activeTime = now, player = new Player { playerId = id, playerName = "", level = 1,
				currentStage = 1, maxStage = 1, loginDay = 1, createTime = now } };
		}

		/// <summary>Active-task progress and rewards last one calendar day.</summary>
		void daily(Saved s)
		{
			if (s.player.activeTaskServerData == null || day(s.activeTime) != day(now))
			{
				s.player.activeTaskServerData = new ActiveTaskServerData();
				s.activeTime = now;
			}
		}

		MessageCode handle(MessageBody req, MessageBody mb, Saved s)
		{
			Player p = s.player;
			switch (req.messageType)
			{
			case MessageType.MSG_ID_PassStage:
			{
				CSPassStage cs = req.csPassStage;
				p.currentStage = cs.stage;
				p.maxStage = Math.Max(p.maxStage, cs.stage);
				p.subStage = cs.subStage;
				report(p, cs.gold, cs.diamond, cs.artifact);
				if (cs.killedHeroId != -1)
					hero(p, cs.killedHeroId).respawnTime = cs.respawnTime;
				if (weekOpen() && s.weekJoin >= weekStart())
					s.weekStage = Math.Max(s.weekStage, cs.stage);
				mb.scPassStage = new SCPassStage();
				break;
			}
			case MessageType.MSG_ID_LEVEL_UP:
				foreach (LevelUp l in req.csLevelUp.levelUps)
				{
					// A hero, skill or artifact id the game data doesn't have is refused.
					if (!known(l))
						continue;
					if (l.modelType == ModelType.PLAYER)
						p.level = l.level;
					else if (l.modelType == ModelType.HERO)
						hero(p, l.id).level = l.level;
					else if (l.modelType == ModelType.SKILL)
						skill(p, l.id).level = l.level;
					else
					{
						p.artifactLevels.RemoveAll(x => x.artifactId == l.id);
						p.artifactLevels.Add(new ArtifactLevel { artifactId = l.id, level = l.level, relicsSpent = l.amount });
					}
				}
				report(p, req.csLevelUp.gold, req.csLevelUp.diamond, req.csLevelUp.artifact);
				mb.scLevelUp = new SCLevelUp();
				break;
			case MessageType.MSG_ID_USE_SKILL:
				foreach (int id in req.csUseSkill.skillIds)
				{
					PlayerSkill k = skill(p, id);
					k.lastReleaseTime = now;
					// The shop's clear-cooldown skill makes the six active skills (902-907) ready again.
					if (data.activeSkillsInfo.Exists(x => x.skillId == id && x.buffType == "ClearSixSkillsCoolDownTime"))
						p.playerSkills.FindAll(x => x.skillId >= 902 && x.skillId <= 907).ForEach(x => x.lastReleaseTime = 0);
					if (k.amount > 0 && data.powerUpInfo.Exists(x => x.skillID == id))
						k.amount--;
				}
				p.diamond = req.csUseSkill.diamond;
				mb.scUseSkill = new SCUseSkill();
				break;
			case MessageType.MSG_ID_RELIVE:
				if (!spend(p, req.csRelive.consumeDiamond))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				hero(p, req.csRelive.heroId).respawnTime = 0;
				mb.scRelive = new SCRelive { heroId = req.csRelive.heroId, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_NEW_GAME:
				if (req.csNewGame.isDiamond && !spend(p, 1000))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				prestige(p, req.csNewGame.artifactCount);
				mb.scNewGame = new SCNewGame { state = 1, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_SELL_ARTIFACT:
			{
				ArtifactLevel a = p.artifactLevels.Find(x => x.artifactId == req.csSellArtifact.id);
				if (a == null)
					return MessageCode.NOT_FOUND_ARTIFACT;
				if (!spend(p, req.csSellArtifact.consumeDiamond))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				p.artifactCount += a.relicsSpent;
				p.artifactLevels.Remove(a);
				mb.scSellArtifact = new SCSellArtifact { diamond = p.diamond, artifactCount = p.artifactCount };
				break;
			}
			case MessageType.MSG_ID_TROPHY_PROGRESS:
				foreach (TrophyInfoFromServer t in req.csTrophyProgress.trophyInfos)
				{
					p.trophyInfos.RemoveAll(x => x.trophyId == t.trophyId);
					p.trophyInfos.Add(t);
				}
				mb.scTrophyProgress = new SCTrophyProgress();
				break;
			case MessageType.MSG_ID_TROPHY_COLLECT:
			{
				CSTrophyCollect cs = req.csTrophyCollect;
				TrophyInfoFromServer t = p.trophyInfos.Find(x => x.trophyId == cs.trophyId);
				if (t == null)
					p.trophyInfos.Add(t = new TrophyInfoFromServer { trophyId = cs.trophyId });
				t.rewardCollect = cs.rewardCollect;
				t.goalComplete = cs.goalComplete;
				p.diamond += cs.rewardDiamond;
				mb.scTrophyCollect = new SCTrophyCollect { trophyId = cs.trophyId, diamond = p.diamond };
				break;
			}
			case MessageType.MSG_ID_SHOW_RANK:
			{
				List<Saved> all = store.players.OrderByDescending(x => x.player.maxStage).ThenBy(x => x.player.playerId).ToList();
				int me = all.IndexOf(s);
				mb.scShowRank = new SCShowRank();
				mb.scShowRank.playerCards.AddRange(cards(all, req.csShowRank.rankType == 2 ? Math.Max(0, me - 5) : 0, 10, x => x.player.maxStage));
				break;
			}
			case MessageType.MSG_ID_GET_RANK_REWARD:
			{
				if (day(p.lastRewardTime) == day(now))
					return MessageCode.CAN_NOT_RECIVE_REWARD;
				int rank = store.players.Count(x => x.player.maxStage > p.maxStage || x.player.maxStage == p.maxStage && x.player.playerId < p.playerId) + 1;
				RankInfo r = data.rankInfo.Find(x => x.startRank <= rank && rank <= x.endRank);
				if (r == null)
					return MessageCode.NOT_FOUND_REWARD;
				p.diamond += r.diamond;
				p.artifactCount += r.relics;
				p.lastRewardTime = now;
				mb.scGetRankReward = new SCGetRankReward { diamond = p.diamond, artifactCount = p.artifactCount, lastRewardTime = now };
				break;
			}
			case MessageType.MSG_ID_BUY_ANGER_TIME:
				if (!spend(p, req.csBuyAngerTime.costDiamond))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				mb.scBuyAngerTime = new SCBuyAngerTime { diamond = p.diamond };
				break;
			case MessageType.MSG_ID_SHOW_WEEK_BATTLE:
				if (!battles || s.weekJoin < weekStart())
					return MessageCode.NOT_SHOW_WEEK_BATTLE;
				mb.scShowWeekBattle = new SCShowWeekBattle();
				mb.scShowWeekBattle.playerCards.AddRange(cards(weekRank(), 0, 100, x => x.weekStage));
				break;
			case MessageType.MSG_ID_JOIN_WEEK_BATTLE:
				if (!weekOpen() || s.weekJoin >= weekStart())
					return MessageCode.NOT_JOIN_WEEK_BATTLE;
				s.weekJoin = now;
				s.weekStage = 1;
				prestige(p, req.CSJoinWeekBattle.artifactCount);
				mb.SCJoinWeekBattle = new SCJoinWeekBattle { joined = true, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_OVER_WEEK_BATTLE:
			{
				if (!battles || weekOpen() || s.weekJoin < weekStart() || s.weekClaim >= weekStart())
					return MessageCode.NOT_OVER_WEEK_BATTLE;
				int rank = weekRank().IndexOf(s) + 1;
				WeekBattleInfo w = data.weekBattleInfo.Find(x => x.startRank <= rank && rank <= x.endRank);
				s.weekClaim = now;
				mb.SCOverWeekBattle = new SCOverWeekBattle();
				if (w != null)
				{
					p.diamond += w.diamond;
					mb.SCOverWeekBattle.heroLevels.AddRange(weapons(p, w.weapons));
				}
				mb.SCOverWeekBattle.diamond = p.diamond;
				break;
			}
			case MessageType.MSG_ID_TAKE_TAP_BATTLE_REWARD:
			{
				CSTakeTapBattleReward cs = req.cSTakeTapBattleReward;
				TapBattleRewardInfo r = data.tapBattleRewardInfo.Find(x => x.id == cs.rewardId);
				if (!battles || day(s.tapTime) == day(now) || r == null)
					return MessageCode.NOT_FOUND_REWARD;
				s.tapTime = now;
				SCTakeTapBattleReward sc = mb.scTakeTapBattleReward = new SCTakeTapBattleReward();
				if (hit(r.goldRate))
					p.gold += cs.baseGold * r.goldMultiple;
				if (hit(r.diamondRate))
					p.diamond += r.diamond;
				if (hit(r.relicsRate))
					p.artifactCount += cs.baseRelics * r.relicsMultiple;
				if (hit(r.weaponRate))
					sc.weaponIds.AddRange(weaponIds(p, r.weapon));
				sc.gold = p.gold;
				sc.diamond = p.diamond;
				sc.relics = p.artifactCount;
				break;
			}
			case MessageType.MSG_ID_ACTIVE_TASK_PROGRESS:
				foreach (ActiveTaskInfoFromServer a in req.csActiveTaskProgress.activeTaskInfos)
				{
					p.activeTaskServerData.activeTaskInfos.RemoveAll(x => x.activeTaskId == a.activeTaskId);
					p.activeTaskServerData.activeTaskInfos.Add(a);
				}
				mb.scActiveTaskProgress = new SCActiveTaskProgress();
				break;
			case MessageType.MSG_ID_ACTIVE_TASK_COLLECT:
			{
				CSActiveTaskCollect cs = req.csActiveTaskCollect;
				ActiveTaskServerData d = p.activeTaskServerData;
				bool extra = cs.rewardType == 2;
				int week = ((int)day(now).DayOfWeek + 6) % 7 + 1;
				ActiveTaskInfo a = data.activeTaskInfo.Find(x => x.week == week);
				if (a == null)
					return MessageCode.NOT_FOUND_REWARD;
				if ((extra ? d.extraRewardIsFinish : d.baseRewardIsFinish) == 1)
					return MessageCode.CAN_NOT_RECIVE_REWARD;
				if (extra)
					d.extraRewardIsFinish = 1;
				else
					d.baseRewardIsFinish = 1;
				SCActiveTaskCollect sc = mb.scActiveTaskCollect = new SCActiveTaskCollect();
				p.gold += cs.baseGold * (extra ? a.extraGold : a.gold);
				p.diamond += extra ? a.extraDiamond : a.diamond;
				double relics = cs.baseRelics * (extra ? a.extraRelices : a.relices);
				p.artifactCount += relics < 0.6 ? 0 : Math.Max(1, relics);
				sc.weaponIds.AddRange(weaponIds(p, extra ? a.extraWeapon : a.weapon));
				sc.fairy = extra ? a.extraFairy : a.fairy;
				if (sc.fairy == 1)
					d.fairyTime = now;
				sc.shopSkillId = extra ? a.extraShopSkillId : a.shopSkillId;
				if (sc.shopSkillId > 0)
					skill(p, sc.shopSkillId).amount++;
				sc.gold = p.gold;
				sc.diamond = p.diamond;
				sc.relics = p.artifactCount;
				break;
			}
			case MessageType.MSG_ID_BIND_ACCOUNT:
			{
				Saved other = store.players.Find(x => x.player.account == req.csBindAccount.account);
				if (other != null && other != s)
					mb.scBindAccount = new SCBindAccount { status = BindAccountStatusCode.INDEX_DATA_REPLACE,
						playerName = other.player.playerName, artifactCount = (int)other.player.artifactCount };
				else
				{
					p.account = req.csBindAccount.account;
					p.platformType = req.csBindAccount.platformType;
					mb.scBindAccount = new SCBindAccount { status = BindAccountStatusCode.BIND_SUCCESS };
				}
				break;
			}
			case MessageType.MSG_ID_NEW_PLAYER_PROGRESS:
				foreach (int id in req.csNewPlayerProgress.ids.Except(p.newPlayerProgress).ToList())
				{
					p.newPlayerProgress.Add(id);
					NewPlayerInfo n = data.newPlayerInfo.Find(x => x.id == id);
					p.diamond += n == null ? 0 : n.diamond;
				}
				mb.scNewPlayerProgress = new SCNewPlayerProgress { diamond = p.diamond };
				break;
			case MessageType.MSG_ID_DELETE_PLAYER_ID:
				store.players.Remove(s);
				mb.scDeletePlayerID = new SCDeletePlayerID();
				break;
			case MessageType.MSG_ID_CHANGE_PLAYER_NAME:
				if (!spend(p, 100))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				p.playerName = req.csChangePlayerName.playerName;
				mb.scChangePlayerName = new SCChangePlayerName { newPlayerName = p.playerName, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_UPDATE_HISTORY_DATA:
			{
				PlayerHistoryData h = req.csUpdateHistory.playerHistoryData;
				if (h != null && (p.phd == null || h.version >= p.phd.version))
					p.phd = h;
				mb.scUpdateHistory = new SCUpdateHistory();
				break;
			}
			case MessageType.MSG_ID_LOGIN_REWARD:
			{
				if (day(p.lastLoginRewardTime) == day(now))
					return MessageCode.CAN_NOT_RECIVE_REWARD;
				LoginReward r = data.loginReward.Find(x => x.day == p.loginDay);
				mb.scLoginReward = new SCLoginReward();
				p.gold = req.csLoginReward.gold;
				p.artifactCount += req.csLoginReward.relice;
				if (r != null)
				{
					p.diamond += r.diamond;
					mb.scLoginReward.heroLevels.AddRange(weapons(p, r.weaponNum));
				}
				p.lastLoginRewardTime = now;
				s.rewardDay = p.loginDay;
				mb.scLoginReward.diamond = p.diamond;
				mb.scLoginReward.relice = p.artifactCount;
				break;
			}
			case MessageType.MSG_ID_SHOW_LUCKBOX:
				if (s.boxes.Count == 0)
					newBoxes(s);
				mb.scShowLuckBox = new SCShowLuckBox { times = s.luckTimes, lastFlushTime = s.luckFlush };
				mb.scShowLuckBox.boxes.AddRange(s.boxes);
				break;
			case MessageType.MSG_ID_OPEN_LUCKBOX:
			{
				CSOpenLuckBox cs = req.csOpenLuckBox;
				LuckBox b = s.boxes.Find(x => x.index == s.luckTimes);
				if (b == null)
					return MessageCode.NOT_FOUND_REWARD;
				if (!spend(p, luckCost[s.luckTimes]))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				s.luckTimes++;
				b.showIndex = cs.showIndex;
				// A multiple box multiplies the next box opened.
				double n = b.count * Math.Max(1, s.luckMul);
				s.luckMul = 0;
				SCOpenLuckBox sc = mb.scOpenLuckBox = new SCOpenLuckBox { type = b.type, index = b.index, showIndex = cs.showIndex };
				if (b.type == LuckBoxType.luck_gold)
					p.gold += sc.gold = cs.baseGold * n;
				else if (b.type == LuckBoxType.luck_tao)
					sc.tao = p.artifactCount += Math.Max(1, cs.baseTao * n);
				else if (b.type == LuckBoxType.luck_diamond)
					p.diamond += (int)n;
				else if (b.type == LuckBoxType.luck_weapon)
					sc.heroLevels.AddRange(weapons(p, (int)n));
				else if (b.type == LuckBoxType.luck_skill)
					(sc.skill = skill(p, b.itemId)).amount += (int)n;
				else
					s.luckMul = (int)b.count;
				sc.diamond = p.diamond;
				break;
			}
			case MessageType.MSG_ID_FLUSH_LUCKBOX:
				if (now - s.luckFlush < 86400 && !spend(p, 100))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				newBoxes(s);
				mb.scFlushLuckBox = new SCFlushLuckBox();
				mb.scFlushLuckBox.boxes.AddRange(s.boxes);
				break;
			case MessageType.MSG_ID_FLUSH_DAILYQUEST:
				if (now - s.questFlush < 86400 && !spend(p, 100))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				newQuests(s);
				mb.scFlushDailyQuest = new SCFlushDailyQuest();
				mb.scFlushDailyQuest.quests.AddRange(s.quests);
				break;
			case MessageType.MSG_ID_OVER_DAILYQUEST:
			{
				CSOverDailyQuest cs = req.csOverDailyQuest;
				DailyQuest q = s.quests.Find(x => x.questId == cs.questId);
				ResDailyQuest r = data.resDailyQuest.Find(x => x.questId == cs.questId);
				if (q == null || r == null || q.isOver || q.progress < r.count)
					return MessageCode.CAN_NOT_RECIVE_REWARD;
				q.isOver = true;
				SCOverDailyQuest sc = mb.scOverDailyQuest = new SCOverDailyQuest { questId = q.questId };
				if (r.gold > 0)
					p.gold += sc.gold = cs.baseGold * r.gold;
				if (r.tao > 0)
					sc.tao = p.artifactCount += Math.Max(1, cs.baseTao * r.tao);
				if (r.diamond > 0)
					sc.diamond = p.diamond += r.diamond;
				sc.heroLevels.AddRange(weapons(p, r.weapon));
				break;
			}
			case MessageType.MSG_ID_SHOW_SHOP:
				weaponDay(s);
				mb.scShowShop = new SCShowShop { buyWeapon = new SCBuyWeapon { count = s.weaponBuys, diamond = p.diamond } };
				break;
			case MessageType.MSG_ID_BUY_WEAPON:
				weaponDay(s);
				if (s.weaponBuys >= 5 || heroIds.Count == 0)
					return MessageCode.CAN_NOT_RECIVE_REWARD;
				if (!spend(p, 100 - 10 * s.weaponBuys))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				s.weaponBuys++;
				mb.scBuyWeapon = new SCBuyWeapon { heroLevel = weapons(p, 1)[0], count = s.weaponBuys, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_BUY_GIFT:
			{
				SkillGift g = data.skillGifts.Find(x => x.id == req.csBuyGift.giftId);
				if (g == null)
					return MessageCode.NOT_FOUND_REWARD;
				if (!spend(p, g.diamond))
					return MessageCode.NOT_ENOUGH_DIAMOND;
				p.gold += g.gold;
				p.artifactCount += g.relices;
				foreach (SkillInfo k in g.skillInfos)
					skill(p, k.skillId).amount += k.count;
				mb.scBuyGift = new SCBuyGift { giftId = g.id, diamond = p.diamond };
				break;
			}
			// Payments: nothing is ever paid here, so no purchase, rebate or month card is granted.
			case MessageType.MSG_ID_PAYMENT:
				mb.scPayment = new SCPayment { orderId = req.csPayment.orderId, productId = req.csPayment.productId, status = 0, diamond = p.diamond };
				break;
			case MessageType.MSG_ID_SHOW_TOTAL_PAYMENT:
				mb.scShowTotalPayment = new SCShowTotalPayment { rmb = 0 };
				break;
			case MessageType.MSG_ID_RECEIVE_TOTAL_PAYMENT_REWARD:
				return MessageCode.CAN_NOT_RECIVE_REWARD;
			case MessageType.MSG_ID_RECIVE_VIP_REWARD:
				return MessageCode.IS_NOT_VIP;
			case MessageType.MSG_ID_GEN_ORDERID:
				mb.scGenOrderId = new SCGenOrderId { orderId = Guid.NewGuid().ToString("N") };
				s.orders.Add(mb.scGenOrderId.orderId);
				break;
			case MessageType.MSG_ID_RECORD_ORDERID:
				if (!s.orders.Contains(req.csRecordOrderId.orderId))
					s.orders.Add(req.csRecordOrderId.orderId);
				mb.scRecordOrderId = new SCRecordOrderId();
				break;
			default:
				return MessageCode.ERR;
			}
			return MessageCode.OK;
		}

		static void report(Player p, double gold, int diamond, double relics)
		{
			p.gold = gold;
			p.diamond = diamond;
			p.artifactCount = relics;
		}

		static bool spend(Player p, int diamond)
		{
			if (diamond > p.diamond)
				return false;
			p.diamond -= diamond;
			return true;
		}

		/// <summary>A rebirth keeps weapons, artifacts, maxStage and diamonds; skill locks come as LEVEL_UP.</summary>
		static void prestige(Player p, double relics)
		{
			p.newGameCount++;
			p.artifactCount = relics;
			p.level = 1;
			p.currentStage = 1;
			p.subStage = 0;
			p.gold = 0;
			foreach (HeroLevel h in p.heroLevels)
				h.level = h.respawnTime = 0;
		}

		bool known(LevelUp l)
		{
			if (l.modelType == ModelType.HERO)
				return heroIds.Contains(l.id);
			if (l.modelType == ModelType.SKILL)
				return data.activeSkillsInfo.Exists(x => x.skillId == l.id) || data.passiveSkillInfo.Exists(x => x.skillId == l.id);
			return l.modelType == ModelType.PLAYER || data.artifactsInfo.Exists(x => x.id == l.id);
		}

		static HeroLevel hero(Player p, int id)
		{
			HeroLevel h = p.heroLevels.Find(x => x.heroId == id);
			if (h == null)
				p.heroLevels.Add(h = new HeroLevel { heroId = id });
			return h;
		}

		static PlayerSkill skill(Player p, int id)
		{
			PlayerSkill k = p.playerSkills.Find(x => x.skillId == id);
			if (k == null)
				p.playerSkills.Add(k = new PlayerSkill { skillId = id });
			return k;
		}

		/// <summary>One weapon each for n random heroes; the ids in draw order.</summary>
		List<int> weaponIds(Player p, int n)
		{
			List<int> ids = new List<int>();
			for (int i = 0; i < n && heroIds.Count > 0; i++)
			{
				int id = heroIds[rnd.Next(heroIds.Count)];
				hero(p, id).amount++;
				ids.Add(id);
			}
			return ids;
		}

		/// <summary>The heroes that got weapons, with their new totals.</summary>
		List<HeroLevel> weapons(Player p, int n)
		{
			return weaponIds(p, n).Distinct().Select(id => hero(p, id)).ToList();
		}

		bool hit(double rate)
		{
			return rnd.NextDouble() < rate;
		}

		void newQuests(Saved s)
		{
			s.quests.Clear();
			s.quests.AddRange(data.resDailyQuest.OrderBy(x => rnd.Next()).Take(4).Select(r => new DailyQuest { questId = r.questId }));
			s.questFlush = now;
		}

		/// <summary>Nine boxes opened in index order: the rows of one group, shuffled.</summary>
		void newBoxes(Saved s)
		{
			s.boxes.Clear();
			List<IGrouping<int, ResLuckBox>> groups = data.resLuckBox.GroupBy(x => x.group).ToList();
			List<ResLuckBox> rows = groups.Count == 0 ? new List<ResLuckBox>() : groups[rnd.Next(groups.Count)].OrderBy(x => rnd.Next()).ToList();
			for (int i = 0; i < 9 && rows.Count > 0; i++)
			{
				ResLuckBox r = rows[i % rows.Count];
				s.boxes.Add(new LuckBox { index = i, itemId = r.skill,
					type = r.gold > 0 ? LuckBoxType.luck_gold : r.tao > 0 ? LuckBoxType.luck_tao : r.diamond > 0 ? LuckBoxType.luck_diamond
						: r.weapon > 0 ? LuckBoxType.luck_weapon : r.skill > 0 ? LuckBoxType.luck_skill : LuckBoxType.luck_multiple,
					count = r.gold > 0 ? r.gold : r.tao > 0 ? r.tao : r.diamond > 0 ? r.diamond : r.weapon > 0 ? r.weapon : r.skill > 0 ? 1 : r.mul });
			}
			s.luckTimes = s.luckMul = 0;
			s.luckFlush = now;
		}

		/// <summary>The weapon shop's day starts at 08:00 UTC.</summary>
		void weaponDay(Saved s)
		{
			int d = (int)((DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 8 * 3600) / 86400);
			if (s.weaponDay != d)
			{
				s.weaponDay = d;
				s.weaponBuys = 0;
			}
		}

		List<PlayerCard> cards(List<Saved> list, int from, int count, Func<Saved, int> stage)
		{
			List<PlayerCard> result = new List<PlayerCard>();
			for (int i = from; i < list.Count && i < from + count; i++)
			{
				PlayerCard c = new PlayerCard { playerId = list[i].player.playerId, playerName = list[i].player.playerName,
					maxStage = stage(list[i]), rank = i + 1, lastUpdateTime = now };
				c.artifactLevels.AddRange(list[i].player.artifactLevels);
				result.Add(c);
			}
			return result;
		}

		// Week battle (when served): join Monday to Saturday (OPEN, then PLAY), ranked by the stage
		// reached since joining; Sunday is OVER for those who joined and have not claimed.
		int weekStart()
		{
			DateTime d = day(now);
			return time(d.AddDays(-(((int)d.DayOfWeek + 6) % 7)));
		}

		bool weekOpen()
		{
			return battles && now < weekStart() + 6 * 86400;
		}

		List<Saved> weekRank()
		{
			int start = weekStart();
			return store.players.Where(x => x.weekJoin >= start).OrderByDescending(x => x.weekStage).ThenBy(x => x.weekJoin).ToList();
		}

		void battleStatus(MessageBody mb, Saved s)
		{
			if (!battles)
				return;
			int start = weekStart();
			bool joined = s.weekJoin >= start;
			if (weekOpen())
			{
				mb.weekBattleStatus = joined ? BattleStatus.PLAY : BattleStatus.OPEN;
				mb.remainWeekBattleTime = start + 6 * 86400 - now;
			}
			else if (joined && s.weekClaim < start)
			{
				mb.weekBattleStatus = BattleStatus.OVER;
				mb.remainWeekBattleTime = start + 7 * 86400 - now;
			}
			// The tap battle is open once a day until its reward is taken.
			mb.tapBattleStatus = day(s.tapTime) == day(now) ? BattleStatus.OVER : BattleStatus.OPEN;
			mb.tapBattleRemainTime = time(day(now).AddDays(1)) - now;
		}
	}
}
