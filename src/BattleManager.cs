/*
 * Drives the battle loop of a single scene object: it spawns one enemy at a time, counts kills
 * toward the wave and advances the stage when a boss dies. Damage enters through
 * damageCurrentEnemy. When the enemy dies, enemyDeadDelegate (subscribed in Awake) calls
 * deadEnemy, which updates the counters, sets isCreateBoss once the wave is full, and schedules
 * spawnEnemy 0.5 s later. Update runs the boss countdown, which sends the player back to normal
 * enemies on timeout, and a one-shot random hero death during boss fights. Stage progress is saved
 * locally and reported to the server; level-ups from other managers are batched here.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using gameRes;
using pritanex.game;
using CodeStage.AntiCheat.ObscuredTypes;

public class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Shape shared by the damage, death and spawn notifications, each of which receives the
    /// affected enemy.
    /// </summary>
    public delegate void BattleDelegate(EnemyDataInfo edInfo);

    /// <summary>
    /// Receives the hero chosen by doHeroKill together with killHero; the subscriber decides when
    /// to call killHero.
    /// </summary>
    public static Action<Hero, Action<Hero>> startKillHeroCallBack;    
    public static BattleManager.BattleDelegate enemyDamagedDelegate;
    public static BattleManager.BattleDelegate enemyDeadDelegate;
    public static BattleManager.BattleDelegate enemySpawnedDelegate;

    /// <summary>
    /// Consumed by the next spawnEnemy, which clears it and makes that enemy a boss.
    /// </summary>
    private bool isCreateBoss = false;
    /// <summary>
    /// Made false by a boss timeout or leaveBattle, which stops deadEnemy from queuing a boss
    /// automatically until one is killed or enterBattle is used.
    /// </summary>
    public bool isBossDead = true;
    /// <summary>
    /// True only while a boss countdown runs. Any enemy death or new spawn turns it off.
    /// </summary>
    private bool killTimerOn = false;
    /// <summary>
    /// Seconds until the single hero-death roll for the current boss. It is set only when a boss
    /// spawns.
    /// </summary>
    private float heroesKillTimer;
    private static BattleManager sharedInstance;

    /// <summary>
    /// Id of the last hero killed by a boss; reset to -1 at each boss spawn.
    /// </summary>
    public int killHeroId = -1;

    private bool _isEnemyDead = false;
    private bool _isAttackStop = false;
    private int _lastEnemyId = 0;
    private int _maxStage = 0;
    private Player _player = null;
    /// <summary>
    /// Set during the tap battle to suppress the boss-failure message box.
    /// </summary>
    private bool _hideBossDieMsgBox = false;

    /// <summary>
    /// The getter raises the stored maximum to currentStage whenever the current stage is higher,
    /// so reading it can change it.
    /// </summary>
    public int maxStage
    {
        get
        {
            if ((int)currentStage > _maxStage)
            {
                _maxStage = (int)currentStage;
            }

            return _maxStage;
        }
        set
        {
            _maxStage = value;
        }
    }

    /// <summary>
    /// Registers deadEnemy and the re-login handler; OnDestroy undoes both.
    /// </summary>
    private void Awake()
    {
        sharedInstance = this;
        enemyDeadDelegate += deadEnemy;
        GameControl.resetLoginDelegate += resetLoginDelegateHandler;
    }

    private void OnDestroy()
    {
        enemyDeadDelegate -= deadEnemy;
        GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
    }

    /// <summary>
    /// Stage 1 is the fallback; init overrides it when a player is logged in.
    /// </summary>
    void Start()
    {
        currentStage = 1;
        unlockedStage = 1;

        init();
        spawnEnemy();
        ShopManager.init();
    }

    private void resetLoginDelegateHandler()
    {
        init();
        spawnEnemy();
    }

    private void init()
    {
        Debug.Log("battleManager.init");
        LoginProxy loginProxy = (LoginProxy)NetManager.getProxyByName("loginProxy");
        if (loginProxy.currentPlayer == null)
        {
            return;
        }
        pritanex.game.Player player = loginProxy.currentPlayer;

        // Never below stage 1. Unlocked is reset to current here, while killsInWave comes from
        // local settings, not the server player.
        currentStage = Mathf.Max(1, player.currentStage);
        unlockedStage = currentStage;
        killsInWave = GameSetManager.killInWave;

        maxStage = player.maxStage;

        // If the saved kill count already fills the wave, the next spawn is a boss.
        if(WaveComplete)
        {
            isCreateBoss = true;
        }
    }

    /// <summary>
    /// Marks the boss as not beaten so that finishing kills will not spawn another boss, then
    /// spawns a normal enemy.
    /// </summary>
    public void leaveBattle()
    {
        isBossDead = false;
        spawnEnemy();
    }

    /// <summary>
    /// Only starts a boss when the wave is already complete.
    /// </summary>
    public void enterBattle()
    {
        if (WaveComplete)
        {
            isCreateBoss = true;
            spawnEnemy();
        }
    }

    /// <summary>
    /// Runs two timers: the boss countdown and the delay before the hero-death roll.
    /// </summary>
    void Update()
    {
        if (killTimerOn)
        {
            // Below max stage 3 the countdown is frozen, so early bosses cannot time out.
            if(maxStage >= 3)
                killTimeLeft -= Time.deltaTime;

            if (killTimeLeft <= 0)
            {
                killTimerOn = false;
                // Timeout: a normal enemy replaces the boss and the stage stays the same.
                isBossDead = false;
                spawnEnemy();

                // The failure message shows the first time ever, storing that stage, and then
                // again on each failure at that same stage.
                if (GameControl.showMsgByBossTime == 0)
                {
                    GameControl.showMsgByBossTime = (int)currentStage;
                    GameSetManager.saveValue();
                    if (!_hideBossDieMsgBox)
                    {
                        UIManager.showMessageBox("信息提示", "很遗憾，挑战妖王失败了。挑战妖王有时间的限制，若挑战失败进度会一直卡在当前关卡，在您的实力得到提升后点击血条左方的<color=#00B376>挑战妖王</color>按钮，再次尝试挑战吧！", null);
                    }
                }
                else if (GameControl.showMsgByBossTime == (int)currentStage)
                {
                    if (!_hideBossDieMsgBox)
                    {
                        UIManager.showMessageBox("信息提示", "很遗憾，挑战妖王失败了。挑战妖王有时间的限制，若挑战失败进度会一直卡在当前关卡，在您的实力得到提升后点击血条左方的<color=#00B376>挑战妖王</color>按钮，再次尝试挑战吧！", null);
                    }
                }
            }
        }
        
        if (currentEnemy != null)
        { 
            if (currentEnemy.IsBoss || currentEnemy.IsDungeon)
            {
                // Once the timer crosses zero it is not reset, so each boss gets at most one roll.
                if (heroesKillTimer > 0)
                {
                    heroesKillTimer -= Time.deltaTime;
                    if (heroesKillTimer <= 0)
                    {
                        // Stages divisible by 5 use the big-boss chance. Example: stage 55 uses
                        // bigBossDieChance and stage 53 uses smallBossDieChance, both scaled by
                        // the HeroDeathChance bonus.
                        float randDieChance = ((int)currentStage % 5 != 0) ? GameServerVars.smallBossDieChance : GameServerVars.bigBossDieChance;
                        randDieChance *= (float)(1 + PlayerManager.instance.GetStatBonus(BuffType.HeroDeathChance));
                        // No hero deaths before stage 50 or in dungeon fights.
                        if ((int)currentStage < 50 || currentEnemy.IsDungeon)
                        {
                            randDieChance = 0;
                        }
                        if (UnityEngine.Random.value < randDieChance)
                        {
                            CameraShake.instance.shake();
                            StartCoroutine("doHeroKill");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks a living hero uniformly; nothing happens if every hero is dead.
    /// </summary>
    void doHeroKill()
    {

        List<Hero> heroesList = new List<Hero>();
        foreach (GameObject gameObj in HeroManager.instance.data.Values)
        {
            Hero hero = gameObj.GetComponent<Hero>();
            if (hero != null && hero.currentDataInfo.isDead == false)
            {
                heroesList.Add(hero);
            }
        }

        if (heroesList.Count == 0)
        {
            return;
        }

        Hero heroToKill = heroesList[UnityEngine.Random.Range(0, heroesList.Count)];
        if (startKillHeroCallBack != null)
        {
            startKillHeroCallBack(heroToKill, killHero);
        }
    }

    /// <summary>
    /// The kill goes ahead only when both skill entries fetched by fixed id have cooldown timers at
    /// zero or below; otherwise the hero is spared.
    /// </summary>
    private void killHero(Hero hero)
    {
        ActiveSkillDataInfo skill1 = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[915];
        ActiveSkillDataInfo skill2 = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[102];

        if (skill1.coolDownTimer <= 0 && skill2.coolDownTimer <= 0)
        {
            SoundManager.instance.PlaySound(SoundEnum.enemyAttack);
            killHeroId = hero.id;
            hero.KillHero();

            UIManager.showUI("ui/heroUI/heroDeadUI");
            GameObject uiObject = UIManager.getUI("ui/heroUI/heroDeadUI");
            HeroDeadUI uiView = uiObject.GetComponent<HeroDeadUI>();

            if (uiView != null)
            {
                uiView.setData(hero.currentDataInfo);
            }
            BattleProxy battleProxy = (BattleProxy)NetManager.getProxyByName("battleProxy");
            battleProxy.sendBattleStage();
        }
    }

    /// <summary>
    /// The enemy gets Int32.MaxValue HP and is set invincible. It replaces currentEnemy directly,
    /// without using the id pool or the boss flags.
    /// </summary>
    public void startTapBattle()
    {
        _hideBossDieMsgBox = true;
        EnemyType myET = EnemyType.Tap;
        EnemyDataInfo myEDInfo = new EnemyDataInfo(1022, (double)Int32.MaxValue, myET);
        myEDInfo.SetEnemiesInvincible(true);
        currentEnemy = myEDInfo;

        if (enemySpawnedDelegate != null)
        {
            enemySpawnedDelegate(myEDInfo);
        }
    }

    /// <summary>
    /// Restores the failure message and returns to a normal spawn.
    /// </summary>
    public void stopTapBattle()
    {
        _hideBossDieMsgBox = false;
        this.spawnEnemy();
    }

    /// <summary>
    /// Pool of enemy model ids for spawning; it is consumed from the end and refilled when empty.
    /// </summary>
    private List<int> _enemyIds = new List<int>();

    /// <summary>
    /// Rebuilds the pool from the map's enemy list, leaving out 1004, which spawnEnemy uses only
    /// for chests, and sorts it with a random comparison.
    /// </summary>
    private void randomEnemy()
    {
        List<EnemyData> enemies = GameConfig.mapData.enemylist;
        _enemyIds.Clear();
        for (int i = 0; i < enemies.Count; i++)
        {
            if (enemies[i].id == 1004)
            {
                continue;
            }
            _enemyIds.Add(enemies[i].id);
        }
        _enemyIds.Sort(
            delegate(int a, int b)
            {
                return UnityEngine.Random.value > 0.5f ? 1 : -1;
            }
        );
    }

    /// <summary>
    /// An id is popped from the pool for every spawn, even when a chest later overrides it with
    /// 1004.
    /// </summary>
    private void spawnEnemy()
    {
        double baseHP = GetStageBaseHP((int)currentStage);

        killTimerOn = false;
        EnemyType eType = EnemyType.Normal;
        int modelId = -1;

        if (_enemyIds.Count == 0)
            randomEnemy();

        int lastIndex = _enemyIds.Count-1;
        modelId = _enemyIds[lastIndex];
        _enemyIds.RemoveAt(lastIndex);

        UIManager.removeUI("ui/effect/taoziEffect");
        // Boss HP is the base stage HP × the theme multiplier for StageInTheme × (1 + BossLife).
        // The countdown and the 5–25 s hero-death delay start here.
        if (isCreateBoss)
        {
            isCreateBoss = false;
            eType = EnemyType.Boss;

            heroesKillTimer = UnityEngine.Random.Range(5f, 25f);
            killHeroId = -1;

            baseHP *= GetCurrentBossHPGoldMultiplier();
            baseHP *= 1 + PlayerManager.instance.GetStatBonus(BuffType.BossLife);

            killTimerOn = true;
            killTimeLeft = GetBossTimerInSeconds();
            UIManager.showUI("ui/bossEffect/bossImageFlyUI");
            if (StageBossDropRelic)
            {
                UIManager.showUI("ui/effect/taoziEffect");
            }
        }
        else if ((int)currentStage >= GameServerVars.stageNumToShowTreasureBox && UnityEngine.Random.value < GetTreasureSpawnChance())
        {
            // Chests spawn only when no boss is due and the stage has reached
            // stageNumToShowTreasureBox.
            eType = EnemyType.Chest;
            modelId = 1004;
            if (ActionManager.boxEffectPlayerEvent != null)
            {
                ActionManager.boxEffectPlayerEvent();
            }
        }
        
        EnemyDataInfo myEDInfo = new EnemyDataInfo(modelId, baseHP, eType);
        currentEnemy = myEDInfo;
        currentEnemy.isMove = false;

        if (enemySpawnedDelegate != null)
        {
            enemySpawnedDelegate(myEDInfo);
        }

        _isEnemyDead = false;
    }

    /// <summary>
    /// Example: a base chance of 0.02 with a TreasureChance bonus of 0.5 gives 0.03.
    /// </summary>
    public float GetTreasureSpawnChance()
    {
        return GameServerVars.treasureBoxChance * (1 + Convert.ToSingle(PlayerManager.instance.GetStatBonus(BuffType.TreasureChance)));
    }

    public bool IsBossOn()
    {
        return this.killTimerOn;
    }

    /// <summary>
    /// A boss kill at the last stage does not advance the stage. Any other boss kill moves to the
    /// next stage, resets the kill count and reports to the server. A normal kill only counts
    /// toward the wave.
    /// </summary>
    void deadEnemy(EnemyDataInfo edinfo)
    {
        killTimerOn = false;

        bool gameOver = false;

        if (edinfo.IsBoss)
        {
            if (StageBossDropRelic)
            {
                UIManager.removeUI("ui/effect/taoziEffect");
                PlayerManager.instance.currentDataInfo.AddRelic(1);
            }

            // At or beyond maxStage the stage stays put, although tasks and server reporting still
            // run below.
            if ((int)currentStage >= GameServerVars.maxStage)
            {
                gameOver = true;
            }
            else
            {
                LoginProxy loginProxy =(LoginProxy)NetManager.getProxyByName("loginProxy");
                TalkingDataPlugins.OnComplete("stage:" + loginProxy.currentPlayer.newGameCount + "_" + currentStage);
                currentStage++;
                TalkingDataPlugins.OnBegin("stage:" + loginProxy.currentPlayer.newGameCount + "_" + currentStage);
                unlockedStage++;

                killsInWave = 0;
                if (GameControl.StageProgressUpdateDelegate != null)
                {
                    GameControl.StageProgressUpdateDelegate();
                }

            }

            //TASK
            EverydayTaskProxy taskProxy = (EverydayTaskProxy)NetManager.getProxyByName("everydayTaskProxy");
            taskProxy.addProgress(EverydayTaskType.passStage, 1);
            ActiveManager.instance.addProgress(ActiveType.passStageNum, 1);

            isBossDead = true;

            BattleProxy battleProxy = (BattleProxy)NetManager.getProxyByName("battleProxy");
            battleProxy.sendBattleStage();

            // Checked after the increment, so beating stage 5's boss (now stage 6, where 6 % 5 ==
            // 1) changes the map.
            if ((int)currentStage % 5 == 1)
            {
                MapManager.instance.changeMap();
            }
        }
        else if (!WaveComplete)
            killsInWave++;

        if (WaveComplete && isBossDead)
        {
            isCreateBoss = true;
        }

        // The next enemy appears 0.5 s later. currentEnemy stays null during that gap, so damage
        // dealt then is ignored.
        float waitTime =  0.5f;
        Invoke("spawnEnemy", waitTime);

        // Saved after every kill so that a restart resumes mid-wave.
        GameSetManager.killInWave = killsInWave;
        GameSetManager.saveValue();
    }

    /// <summary>
    /// Shows floating damage text only while an enemy exists, then applies the damage through the
    /// overload below.
    /// </summary>
    public void damageCurrentEnemy(double damage, bool shouldFlinch, bool showDamage, Vector3 damageTextPosition, float  damageTextSize = 0, bool isByPlayer = false, bool isByFriend = false, bool friendIsLeft = false)
    {
        if (showDamage && currentEnemy != null)
        {
            DamageTextEffect.ShowDamage(damage, damageTextPosition, damageTextSize);
        }

        damageCurrentEnemy(damage, shouldFlinch, isByPlayer);
    }

    public void damageCurrentEnemy(double damage, bool shouldFlinch, bool isByPlayer = false)
    {
        // Listeners see the damage before the boss multiplier is applied.
        if (GameControl.DeltDamageDelegate != null)
        {
            GameControl.DeltDamageDelegate(damage, isByPlayer);
        }

        if (currentEnemy != null)
        {
            if (currentEnemy.IsBoss)
            {
                // Example: 100 damage with an AllBossDamage bonus of 0.25 deals 125 to a boss.
                damage *= 1 + PlayerManager.instance.GetStatBonus(BuffType.AllBossDamage);
            }

            currentEnemy.Damage(damage, shouldFlinch);
            if (currentEnemy.IsDead)
            {
                EnemyDataInfo edinfo = currentEnemy;
                // Cleared before the death notification so that hits from the same frame, or
                // during the respawn delay, find no enemy.
                currentEnemy = null;
                if (enemyDeadDelegate != null)
                {
                    enemyDeadDelegate(edinfo);
                }
            }
        }
    }

    /// <summary>
    /// Jumps straight to the given progress, discarding any pending or failed boss state, then
    /// respawns.
    /// </summary>
    public void SetStageProgress(int currentStage, int unlockedStage, int killsInWave, bool beenToLatestStage)
    {
        this.currentStage = currentStage;
        this.unlockedStage = unlockedStage;
        this.killsInWave = killsInWave;
        this.beenToLatestStage = beenToLatestStage;

        isCreateBoss = false;
        isBossDead = true;

        GameSetManager.killInWave = this.killsInWave;
        GameSetManager.saveValue();

        spawnEnemy();
        if (GameControl.StageProgressUpdateDelegate != null)
        {
            GameControl.StageProgressUpdateDelegate();
        }
    }

    /// <summary>
    /// Queues the change and restarts a 1 s timer, so several level-ups within a second go out in
    /// one sendLevelUp call.
    /// </summary>
    public void addLevelUpToList(ModelType model, int id, int level, double amount = 0)
    {
        LevelUpProxy proxy = (LevelUpProxy)NetManager.getProxyByName("levelUpProxy");

        proxy.addLevelUp(model, id, level, amount);
        CancelInvoke("sendLevelUp");
        Invoke("sendLevelUp", 1);
    }

    void sendLevelUp()
    {
        LevelUpProxy proxy = (LevelUpProxy)NetManager.getProxyByName("levelUpProxy");

        proxy.sendLevelUp();
    }
 
   #region enemy management
    /// <summary>
    /// Falls back to finding the scene object named "battleManager" when Awake has not run yet.
    /// </summary>
    public static BattleManager instance
    {
        get
        {
            if (sharedInstance == null)
            {
                GameObject myBattleManager = GameObject.Find("battleManager");

                if (myBattleManager != null)
                {
                    sharedInstance = myBattleManager.GetComponent<BattleManager>();
                }
            }

            return sharedInstance;
        }
    }

    /// <summary>
    /// Adds 6 s to the running boss countdown.
    /// </summary>
    public void IncreaseKillTimeLeftForDoom()
    {
        this.killTimeLeft += 6;
    }
    
    public double GetStageBaseGold(int stage)
    {
        // Gold = stage HP × (multiplier + slope × min(currentStage, noMoreMonsterGoldSlope)); the
        // slope term uses currentStage, not the stage argument.
        double stageBaseGold = GetStageBaseHP(stage) * (GameServerVars.monsterGoldMultiplier + GameServerVars.monsterGoldSlope * Math.Min((float)(int)currentStage, GameServerVars.noMoreMonsterGoldSlope));
        // The bonus factor is rounded up. Example: a GoldAll of 0.3 gives Ceiling(1.3) = 2.
        return stageBaseGold * Math.Ceiling(1 + PlayerManager.instance.GetStatBonus(BuffType.GoldAll));
    }

    /// <summary>
    /// Example: a BossTime bonus of 0.5 gives 45 s.
    /// </summary>
    public float GetBossTimerInSeconds()
    {
        return 30 * (1 + Convert.ToSingle(PlayerManager.instance.GetStatBonus(BuffType.BossTime)));
    }

    public double GetCurrentBossHPGoldMultiplier()
    {
        return GameServerVars.themeMultiplierSequence[this.StageInTheme];
    }

    /// <summary>
    /// HP grows by monsterHPBase1 per stage up to monsterHPLevelOff, then by monsterHPBase2.
    /// Example: with a level-off of 150, stage 160 gives multiplier × base1^150 × base2^10.
    /// </summary>
    public double GetStageBaseHP(int stage)
    {
        return GameServerVars.monsterHPMultiplier * ((double)Math.Pow(GameServerVars.monsterHPBase1, Math.Min(stage, GameServerVars.monsterHPLevelOff)) * (double)Math.Pow(GameServerVars.monsterHPBase2, Math.Max(stage - GameServerVars.monsterHPLevelOff, 0)));
    }

    public double GetHPGoldMultiplier(int iStageInTheme)
    {
        return GameServerVars.themeMultiplierSequence[iStageInTheme];
    }

    /// <summary>
    /// The wave size can change with the MonstersRequiredToAdvance bonus.
    /// </summary>
    public int GetNumOfEnemiesInWave()
    {
        return GameServerVars.numberOfMonstersInWave + Convert.ToInt32(PlayerManager.instance.GetStatBonus(BuffType.MonstersRequiredToAdvance));
    }

    public bool WaveComplete
    {
        get 
        { 
            return killsInWave >= GetNumOfEnemiesInWave();
        }
    }

    /// <summary>
    /// Position within a group of five: stage 5 gives 4 and stage 6 gives 0, indexing
    /// themeMultiplierSequence.
    /// </summary>
    public int StageInTheme
    {
        get
        {
            return ((int)currentStage - 1) % 5;
        }
    }

    /// <summary>
    /// True on every tenth stage from firstStageToShowRelic on. Example: with a threshold of 80,
    /// stages 80 and 90 qualify but 85 does not.
    /// </summary>
    bool StageBossDropRelic
    {
        get
        {
            return (int)currentStage >= GameServerVars.firstStageToShowRelic && (int)currentStage % 10 == 0;
        }
    }
    #endregion

    /// <summary>
    /// Caches the first non-null player and does not re-read it after that.
    /// </summary>
    public Player getPlayer()
    {
        if (_player == null)
        {
            LoginProxy loginProxy = (LoginProxy)NetManager.getProxyByName("loginProxy");
            _player = loginProxy.currentPlayer;
        }

        return _player;
    }

    #region public property

    public EnemyDataInfo currentEnemy { get; set; }
    /// <summary>
    /// Stage counters use obscured ints and are cast to int for arithmetic and comparisons.
    /// </summary>
    public ObscuredInt currentStage { get; set; }
    public ObscuredInt unlockedStage { get; private set; }
    public ObscuredInt killsInWave { get; private set; }
    public float killTimeLeft { get; private set; }
    public bool beenToLatestStage { get; private set; }

    #endregion
}
