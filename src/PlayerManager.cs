/*
 * Drives the player character in a tap battle: it turns screen taps and timed auto-fight ticks
 * into damage on the current enemy, plays the player's attack and skill animations, keeps running
 * totals of stat buffs, and pays out gold when BattleManager raises its enemy-dead delegate. Awake
 * builds the PlayerDataInfo, the buff table and the lists and subscribes to static game events,
 * and Start then loads the player sprite and pools the effect sprites, so tap and skill code
 * relies on Start having run. Active skills enter through ActivateActiveSkill, which raises
 * GameControl.ActiveSkillActivatedDelegate back into ActiveSkillActivatedHandler. Update polls
 * their timers and raises the deactivation delegate once they run out. GetStatBonus reads the
 * shared buff totals in both the gold path and the tap path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using pritanex.game;

public class PlayerManager : MonoBehaviour
{
    public ObscuredDouble uncollectedGold = 0;
    /// <summary>
    /// Loaded and assigned in Start. It stays null between Awake and Start, so OnDestroy and
    /// changeWeapon check it before use.
    /// </summary>
    public PlayerSprite currentSprite { get; private set; }

    /// <summary>
    /// Running total of every buff magnitude, keyed by buff type. AddStatBuff and RemoveStatBonus
    /// change it, and GetStatBonus reads it (and may insert zero entries).
    /// </summary>
    private Dictionary<BuffType, double> allStatBuff;
    /// <summary>
    /// Set in Awake. The instance property falls back to a scene lookup if it is still null.
    /// </summary>
    private static PlayerManager sharedInstance;
    public int id = 1000;

    public PlayerDataInfo currentDataInfo { get; private set; }
    /// <summary>
    /// Raised when the sprite reports an attack end, or when a sprite animation whose name contains
    /// "skill" completes.
    /// </summary>
    public System.Action attackCompleteCallBack = null;
    /// <summary>
    /// Raised whenever the constant-damage repeat is cancelled, by skill deactivation or by
    /// startTapBattle.
    /// </summary>
    public System.Action cancelDoConstantDamage = null;
    private int _currentWeaponId = 0;
    /// <summary>
    /// Attack combo step, cycled through 1..5. It picks both the "attackN" motion and the _effects
    /// slot (index minus one).
    /// </summary>
    int currentAttackIndex = 1;
    /// <summary>
    /// Zero means no tap has been timed yet, so the first tap only records a time and does not
    /// advance the combo.
    /// </summary>
    float lastTapTime = 0.0f;
    /// <summary>
    /// Damage of the latest critical tap, stored just before the crit UI is shown.
    /// </summary>
    public double critDamage = 0;
    /// <summary>
    /// Screen centre at construction. Nothing in this class reassigns it, so every damage number
    /// uses this position.
    /// </summary>
    private Vector3 lastDamageSpawnPos = new Vector3(Screen.width / 2, Screen.height / 2, 0);

    /// <summary>
    /// Five pooled attack effects, filled by createPlayerEffect() and replayed by doTapAttack.
    /// </summary>
    private List<EffectSprite> _effects = null;
    /// <summary>
    /// Player's local position captured in Start. Skill and rebirth effects are placed relative to
    /// it.
    /// </summary>
    private Vector3 _playerLocalPos;
    /// <summary>
    /// Screen point passed as the hit point for auto-fight taps. doTapAttack converts it to world
    /// space and moves a tap effect there.
    /// </summary>
    private Vector3 autoFightTapEffectPoint = new Vector3(10000, 10000, 10);
    private List<EffectSprite> tapEffect;//点击屏幕的特效
    /// <summary>
    /// Round-robin cursor into tapEffect.
    /// </summary>
    private int tapIndex;
    /// <summary>
    /// IDs of active skills currently running. Update removes each one once its timer has expired.
    /// </summary>
    public List<int> activeActiveSkills { get; private set; }
    bool baseAutoFight = false;
    bool advancedAutoFight = false;
    /// <summary>
    /// Seconds between auto-fight taps: 1.0 for base mode and 0.25 for advanced mode.
    /// </summary>
    float autoFightDelayTime = 0f;
    /// <summary>
    /// Time carried toward the next auto-fight tap.
    /// </summary>
    float autoFightTime = 0f;
    /// <summary>
    /// While true, doTapAttack deals no damage and Update fires no auto-fight taps.
    /// </summary>
    bool _isStartTapBattle = false;
    /// <summary>
    /// Registers the singleton and builds all collections and player stats before any other
    /// script's Start can call in. The event subscriptions made here are undone one-for-one in
    /// OnDestroy.
    /// </summary>
    void Awake()
    {
        sharedInstance = this;
        _effects = new List<EffectSprite>();
        tapEffect = new List<EffectSprite>();
        this.allStatBuff = new Dictionary<BuffType, double>();
        this.activeActiveSkills = new List<int>();

        this.currentDataInfo = new PlayerDataInfo();
        // Stats are computed once here so currentDamage, criticalChance and the crit multiplier
        // are valid before the first tap.
        this.currentDataInfo.updatePlayerStats();
        this.currentDataInfo.UpdateCriticalChance();
        this.currentDataInfo.UpdateCriticalDamageMultiplier();
        StatisticsManager.addProgress(StatisticsType.maxPlayerLevel, 0);

        BattleManager.enemyDeadDelegate += this.RewardEnemyGold;
        GameControl.ActiveSkillActivatedDelegate += this.ActiveSkillActivatedHandler;
        GameControl.ActiveSkillDeactivatedDelegate += this.ActiveSkillDeactivatedHandler;

        GameControl.resetLoginDelegate += this.resetLoginDelegateHandler;
        GameControl.weChatShard += this.weChatShard;
        tapIndex = 0;
    }

    /// <summary>
    /// Unsubscribes the same handlers that Awake and Start registered. The sprite events are
    /// detached only if Start got far enough to load the sprite.
    /// </summary>
    void OnDestroy()
    {
        GameControl.weChatShard -= this.weChatShard;
        BattleManager.enemyDeadDelegate -= this.RewardEnemyGold;
        GameControl.ActiveSkillActivatedDelegate -= this.ActiveSkillActivatedHandler;
        GameControl.ActiveSkillDeactivatedDelegate -= this.ActiveSkillDeactivatedHandler;
        GameControl.resetLoginDelegate -= this.resetLoginDelegateHandler;
        if (currentSprite != null)
        {
            currentSprite.aniPlayComplete -= this.aniPlayComplete;
            currentSprite.attackCompleteCallBack -= this.attackCompleteHandler;
            currentSprite.skillHandler -= this.skillPlayComplete;
        }
        this._effects.Clear();
        this.tapEffect.Clear();
        // After this point currentDataInfo is null, so no player method that reads stats should
        // run on a destroyed manager.
        this.currentDataInfo.clear();
        this.currentDataInfo = null;
    }
    /// <summary>
    /// Order matters here: the sprite must exist before createPlayerEffect(), because the effects
    /// copy its parent, scale and position.
    /// </summary>
    void Start()
    {

        GameTipManager.instance.showUI();
        GameObject obj = ResLoader.loadAndInstantiate("ani/player/player");
        currentSprite = obj.GetComponent<PlayerSprite>();
        // Artifacts are reset before init, so a fresh scene does not keep earlier artifact state.
        ArtifactManager.ResetArtifacts();
        ArtifactManager.init();
        currentSprite.aniPlayComplete += this.aniPlayComplete;
        currentSprite.attackCompleteCallBack += this.attackCompleteHandler;
        currentSprite.skillHandler += this.skillPlayComplete;
        createPlayerEffect();
        // Captured once. Later skill effects use this value even if the sprite moves.
        _playerLocalPos = obj.transform.localPosition;

        GameCenterHelper.setCheckAccountStats();
        GameCenterHelper.checkShowSwitchAccount();

        PlatformMessageHandle.current.submitExtendData();
    }


    /// <summary>
    /// Pre-instantiates the effects that taps reuse. It builds five attack effects with motions
    /// "effect1".."effect5", which are kept alive and not auto-played, so doTapAttack can restart
    /// them with GotoAndPlay. It also builds six tap-hit effects, which are not parented here.
    /// </summary>
    void createPlayerEffect()
    {
        for (int i = 0; i < 5; i++)
        {
            GameObject obj = ResLoader.loadAndInstantiate("ani/player/effect1");
            obj.transform.SetParent(currentSprite.transform.parent);
            obj.transform.localScale = currentSprite.transform.localScale;
            obj.transform.localPosition = currentSprite.transform.localPosition;
            EffectSprite effect = obj.GetComponent<EffectSprite>();
            effect.setMotion("effect" + (i + 1));
            effect.isAutoDestroy = false;
            effect.isAutoStartPlay = false;
            _effects.Add(effect);
        }

        // Six tap effects let up to six rapid taps show overlapping hits before a slot is reused.
        for (int i = 0; i < 6; i++)
        {
            GameObject obj = ResLoader.loadAndInstantiate("ani/effect/playerTapEffect");
            EffectSprite effect = obj.GetComponent<EffectSprite>();
            tapEffect.Add(effect);
        }
    }
    /// <summary>
    /// Handler for the share event. It sends the image pair, then closes the reward, statistics and
    /// tap-battle reward panels.
    /// </summary>
    void weChatShard(string filename, string filenameThumb)
    {
        WeChatHelper.instance.sendImage(filename, filenameThumb);
        UIManager.removeUI("ui/rewardUI/rewardUI");
        UIManager.removeUI("ui/statisticsUI/statisticsUI");
        UIManager.removeUI("ui/tapBattleUI/tapBattleGetRewardUI");
    }
    /// <summary>
    /// Forwards only completions whose motion name contains "skill". For example, "skill903"
    /// reaches attackCompleteCallBack and "attack1" does not.
    /// </summary>
    void skillPlayComplete(string type)
    {
        if (type.IndexOf("skill") != -1)
        {
            if (this.attackCompleteCallBack != null)
            {
                this.attackCompleteCallBack();
            }
        }
    }

    /// <summary>
    /// Spawns the effect prefab named after the skill motion. For example, "skill904" loads
    /// "ani/effect/skillEffect/skill904" and plays its "skill" motion at the player position
    /// shifted by the effect's own offsetX/offsetY.
    /// </summary>
    GameObject createSkillEffect(string type)
    {
        GameObject obj = ResLoader.loadAndInstantiate("ani/effect/skillEffect/" + type);
        obj.transform.SetParent(currentSprite.transform.parent);
        EffectSprite eff = obj.GetComponent<EffectSprite>();
        eff.setMotion("skill");
        obj.transform.localScale = Vector3.one;
        Vector3 pos = _playerLocalPos;
        pos.x += eff.offsetX;
        pos.y += eff.offsetY;
        obj.transform.localPosition = pos;
        return obj;
    }

    /// <summary>
    /// Like createSkillEffect, but it takes a full path, sets no motion, and parents with
    /// worldPositionStays false so the local transform is used as given.
    /// </summary>
    GameObject createPlayerEffect(string path)
    {
        GameObject obj = ResLoader.loadAndInstantiate(path);
        obj.transform.SetParent(currentSprite.transform.parent, false);
        EffectSprite eff = obj.GetComponent<EffectSprite>();
        obj.transform.localScale = Vector3.one;
        Vector3 pos = _playerLocalPos;
        pos.x += eff.offsetX;
        pos.y += eff.offsetY;
        obj.transform.localPosition = pos;
        return obj;
    }
    void aniPlayComplete(string type)
    {

    }

    /// <summary>
    /// Relays the sprite's attack-complete event to whoever set attackCompleteCallBack.
    /// </summary>
    void attackCompleteHandler()
    {
        if (this.attackCompleteCallBack != null)
        {
            this.attackCompleteCallBack();
        }
    }

    /// <summary>
    /// Re-runs the login-dependent part of Start after a login reset. It does not reload the sprite
    /// or reset artifacts.
    /// </summary>
    void resetLoginDelegateHandler()
    {
        Debug.Log("playerManager.init");
        GameTipManager.instance.showUI();
        ArtifactManager.init();
        GameCenterHelper.checkShowSwitchAccount();
    }

    /// <summary>
    /// Does two jobs each frame: it expires active skills whose timers have run out, and it fires
    /// auto-fight taps on a fixed interval.
    /// </summary>
    void Update()
    {
        if (this.activeActiveSkills.Count > 0)
        {
            // Iterates backwards so RemoveAt does not shift skills that have not been visited yet.
            for (int i = instance.activeActiveSkills.Count - 1; i >= 0; i--)
            {
                ActiveSkillDataInfo activeSkillInfo = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[instance.activeActiveSkills[i]];
                if (activeSkillInfo.activeTimer <= 0)
                {
                    // Deactivation goes out through the global delegate before the ID is dropped,
                    // so the handlers still see the skill info.
                    this.DeactivateActiveSkill(activeSkillInfo);
                    this.activeActiveSkills.RemoveAt(i);
                }
            }
        }
        // This unbraced if wraps the whole auto-fight block, so auto-fight pauses during a tap
        // battle.
        if(!_isStartTapBattle)
        if (this.baseAutoFight || this.advancedAutoFight)//自动战斗
        {
                // Accumulator timing. With a 0.25 s delay and a 0.3 s frame, the sum 0.3 fires one
                // tap and carries 0.05 forward. At most one tap fires per frame even if several
                // intervals have passed.
                autoFightTime += Time.deltaTime;
                if (autoFightTime >= autoFightDelayTime)
                {
                    autoFightTime -= autoFightDelayTime;
                    this.doTapAttack(this.autoFightTapEffectPoint);
                }
        }
    }
    /// <summary>
    /// 点击馆子
    /// </summary>
    public void startTapBattle()
    {
        _isStartTapBattle = true;
        PlayerTapManager.instance.EnableHoldTab(false);
        this.CancelInvoke("DoConstantDamage");
        if (this.cancelDoConstantDamage != null)
        {
            this.cancelDoConstantDamage();
        }
        instance.currentSprite.play("attack1", PlayWrapMode.Once);
    }

    /// <summary>
    ///结束点击战
    /// </summary>
    public void stopTapBattle()
    {
        _isStartTapBattle = false;
    }


    /// <summary>
    /// 重置特效
    /// </summary>
    public void rebirthEffect()
    {
        // Started by name, so it can be stopped with StopCoroutine("playerRebirth").
        StartCoroutine("playerRebirth");
    }


    /// <summary>
    /// Plays the rebirth animation at 24 fps together with the rebirth effect, then returns to the
    /// looping stand motion after one second.
    /// </summary>
    IEnumerator playerRebirth()
    {
        instance.currentSprite.setFrameRate(24);
        instance.currentSprite.play("rebirth", PlayWrapMode.Stop);
        createPlayerEffect("ani/effect/sceneEffect/rebirthEffect");
        yield return new WaitForSeconds(1.0f);
        instance.currentSprite.play("stand", PlayWrapMode.Loop);
    }
    /// <summary>
    /// 释放天降神力9
    /// </summary>
    IEnumerator playerSkill904()
    {
        string value = "skill904";
        instance.currentSprite.play(value, PlayWrapMode.Once);
        yield return new WaitForSeconds(0.4f);
        this.createSkillEffect(value);
    }


    /// <summary>
    /// 释放天降神力9
    /// </summary>
    IEnumerator playerSkill903(ActiveSkillDataInfo skillInfo)
    {
        string value = "skill903";
        instance.currentSprite.play(value, PlayWrapMode.Once);
        yield return new WaitForSeconds(0.7f);
        CameraShake.instance.shake();
        this.createSkillEffect(value);
        yield return new WaitForSeconds(0.2f);

        var eff = ResLoader.loadAndInstantiate("ani/effect/skillEffect/skill903_1");
        eff.transform.SetParent(currentSprite.transform.parent, false);

        // Damage is read when the hit lands, not at activation. For example, currentDamage 200 and
        // magnitude 5 give 1000.
        double skillDamage = instance.currentDataInfo.currentDamage * skillInfo.GetMagnitude();
        if (EnemyManager.instance.currentEnemySprite != null)
        {
            EnemyManager.instance.currentEnemySprite.play("hit", PlayWrapMode.Once);
        }

        BattleManager.instance.damageCurrentEnemy(skillDamage, true, false, this.GetDamageSpawnPos(), 0f);
    }



    /// <summary>
    ///主动技能激活
    /// </summary>
    private void ActiveSkillActivatedHandler(ActiveSkillDataInfo skillInfo)
    {
        if (skillInfo.buffType == BuffType.HoldButtonDamage)
        {
            PlayerTapManager.instance.EnableHoldTab(true);
        }
        else if (skillInfo.buffType == BuffType.ConstantDamage)
        {
            // The old repeat is cancelled first so re-activation does not run two repeats. The
            // period is 1/magnitude, so magnitude 4 hits every 0.25 s, starting immediately.
            this.CancelInvoke("DoConstantDamage");
            this.InvokeRepeating("DoConstantDamage", 0.0f, 1.0f / skillInfo.GetMagnitude());
            this.StartCoroutine("playerSkill904");
        }
        else if (skillInfo.buffType == BuffType.CritChance)
        {
            // The deactivation handler removes activatedMagnitude, so totals return to their
            // earlier value only if that equals the GetMagnitude value added here.
            instance.AddStatBuff(BuffType.CritChance, skillInfo.GetMagnitude());
        }
        else if (skillInfo.buffType == BuffType.HeroAttackSpeedActive)
        {
            instance.AddStatBuff(BuffType.HeroAttackSpeedActive, skillInfo.GetMagnitude());
        }
        else if (skillInfo.buffType == BuffType.GoldTap)
        {
            instance.AddStatBuff(BuffType.GoldTap, skillInfo.GetMagnitude());
        }
        else if (skillInfo.buffType == BuffType.TapDamageActive)
        {
            instance.AddStatBuff(BuffType.TapDamageActive, skillInfo.GetMagnitude());
        }
        else if (skillInfo.buffType == BuffType.BurstDamage)
        {
            TrophyManager.instance.AddToTrophy(TrophyType.JumpAttackCount, 1);
            // Started with an IEnumerator rather than by name because the coroutine needs the
            // skill info.
            this.StartCoroutine(playerSkill903(skillInfo));
        }
        else if (skillInfo.buffType == BuffType.HalfMonsterHP)
        {
            if (BattleManager.instance != null)
            {
                BattleManager.instance.IncreaseKillTimeLeftForDoom();
            }
            EnemyManager.instance.playHalfMonsterHP();
        }
        else if (skillInfo.buffType == BuffType.ClearSixSkillsCoolDownTime)
        {
            SkillManager.instance.EndAllActiveSkillCD();
        }
        else if (skillInfo.buffType == BuffType.BOMBOM)
        {

            UIManager.showUI("ui/warDrum/warDrumUI");
        }
        else if (skillInfo.buffType == BuffType.GuardianShieldForBig)
        { 
        }
    }

    /// <summary>
    /// 使主动技能失活
    /// </summary>
    private void ActiveSkillDeactivatedHandler(ActiveSkillDataInfo skillInfo)
    {
        if (skillInfo != null)
        {
            if (skillInfo.buffType == BuffType.HoldButtonDamage)
            {
                PlayerTapManager.instance.EnableHoldTab(false);
            }
            else if (skillInfo.buffType == BuffType.ConstantDamage)
            {
                this.CancelInvoke("DoConstantDamage");
                if (this.cancelDoConstantDamage != null)
                {
                    this.cancelDoConstantDamage();
                }
            }
            else if (skillInfo.buffType == BuffType.CritChance)
            {
                instance.RemoveStatBonus(BuffType.CritChance, skillInfo.activatedMagnitude);
            }
            else if (skillInfo.buffType == BuffType.HeroAttackSpeedActive)
            {
                instance.RemoveStatBonus(BuffType.HeroAttackSpeedActive, skillInfo.activatedMagnitude);
            }
            else if (skillInfo.buffType == BuffType.GoldTap)
            {
                instance.RemoveStatBonus(BuffType.GoldTap, skillInfo.activatedMagnitude);
            }
            else if (skillInfo.buffType == BuffType.TapDamageActive)
            {
                instance.RemoveStatBonus(BuffType.TapDamageActive, skillInfo.activatedMagnitude);
            }
            else if (skillInfo.buffType == BuffType.BOMBOM)
            {
                // Closes the drum UI and releases the four cached drum and shout sounds it used.
                UIManager.removeUI("ui/warDrum/warDrumUI");
                SoundManager.instance.clearCacheAudioSource(SoundEnum.critDrum);
                SoundManager.instance.clearCacheAudioSource(SoundEnum.goldDrum);
                SoundManager.instance.clearCacheAudioSource(SoundEnum.huo);
                SoundManager.instance.clearCacheAudioSource(SoundEnum.ha);
            }
        }
    }

    /// <summary>
    /// 天降雷火伤害
    /// </summary>
    private void DoConstantDamage()
    {
        if (EnemyManager.instance.currentEnemySprite == null)
        {
            return;
        }
        double damage = instance.currentDataInfo.currentDamage;
        if (EnemyManager.instance.currentEnemySprite != null)
        {
            EnemyManager.instance.currentEnemySprite.play("hit", PlayWrapMode.Once);
        }
        BattleManager.instance.damageCurrentEnemy(damage, true, true, this.GetDamageSpawnPos());
    }

    /// <summary>
    /// Goes through the global delegate so every subscriber, this class's handler included, reacts
    /// to the expiry.
    /// </summary>
    private void DeactivateActiveSkill(ActiveSkillDataInfo skillInfo)
    {
        if (GameControl.ActiveSkillDeactivatedDelegate != null)
        {
            GameControl.ActiveSkillDeactivatedDelegate(skillInfo);
        }
    }


    /// <summary>
    /// 点击屏幕响应的伤害
    /// </summary>
    public void doTapAttack(Vector3 hitPoint, bool isCrit = false)
    {
        // The tap sound plays only for manual taps, and it plays even during a tap battle.
        if (!getIsAutoFight())
        {
            SoundManager.instance.PlaySound(SoundEnum.tapBattle);
        }
        if (_isStartTapBattle)
            return;
        // GoldTap pays stage base gold times the bonus, at least 1, before the enemy check, so
        // coins still drop when no enemy is present. For example, base 40 and bonus 0.02 give 0.8,
        // which is raised to 1.
        var goldtap = instance.GetStatBonus(BuffType.GoldTap);
        if(goldtap>0)
        {
            var gold = BattleManager.instance.GetStageBaseGold((int)BattleManager.instance.currentStage)* goldtap;
            if(gold<1)
            {
                gold = 1;
            }
            CoinItem.ShowCoin(gold, GameConst.coinSpawnPoint);
    }
        if (EnemyManager.instance.currentEnemySprite == null) {
            return;
        }
        double damage = this.currentDataInfo.currentDamage;
        // The anger value is a fractional bonus: 0.5 multiplies damage by 1.5.
        damage *= (AngerManager.instance.damageValue + 1);
        // Random.value lies in [0,1], so a criticalChance of 0.1 crits about one tap in ten.
        // isCrit forces a crit regardless.
        bool didCrit = UnityEngine.Random.value < this.currentDataInfo.criticalChance;
        if (didCrit || isCrit)
        {
            // The crit multiplier is scaled by a random 0.3–1.0, so a multiplier of 10 gives 3x to
            // 10x.
            damage *= this.currentDataInfo.criticalDamageMultiplier * UnityEngine.Random.Range(0.3f,1.0f);
            CameraShake.instance.shake();
            TrophyManager.instance.AddToTrophy(TrophyType.CriticalAttackCount, 1);
        }
        hitPoint = UnityEngine.Camera.main.ScreenToWorldPoint(hitPoint);
        hitPoint.z = -1;
        // The cursor is advanced before use, so the very first tap uses slot 1 and slot 0 comes
        // around after slot 5.
        tapIndex++;
        if (tapIndex >= tapEffect.Count) {
            tapIndex = 0;
        }
        EffectSprite tapEf = tapEffect[tapIndex];
        if (tapEf != null)
        {
            tapEf.GotoAndPlay(1);
            tapEf.gameObject.transform.position = hitPoint;
        }
        EnemyManager.instance.currentEnemySprite.playSameMotion();

        if (this.currentSprite != null)
        {
            string motion = "attack1";
            // Falls back to "attack1" if the index ever leaves 1..5.
            if (currentAttackIndex > 0 && currentAttackIndex < 6)
            {
                motion = string.Format("{0}{1}", "attack", currentAttackIndex);
            }
            currentSprite.playQueue(motion);
            // currentAttackIndex is 1..5, so this indexes the five effects at 0..4.
            _effects[currentAttackIndex - 1].GotoAndPlay(1);
            if (lastTapTime == 0)
            {
                lastTapTime = Time.realtimeSinceStartup;
            }
            else
            {
                // The index advances after this tap's motion has been queued, so the next tap
                // plays the next motion, wrapping from 5 to 1.
                currentAttackIndex++;
                if (currentAttackIndex == 6)
                {
                    currentAttackIndex = 1;
                }
                float spendTime = Time.realtimeSinceStartup - lastTapTime;
                // Frame rate follows tap speed as 10 divided by the interval, clamped to 24..60. A
                // 0.25 s gap gives 40 fps, a 0.5 s gap gives 20 which clamps to 24, and a 0.1 s
                // gap gives 100 which clamps to 60.
                int framRate = (int)(1 / spendTime * 10);
                framRate = Mathf.Clamp(framRate, 24, 60);
                currentSprite.setFrameRate(framRate);
                // Applied to the newly selected effect slot, which the next tap will play.
                _effects[currentAttackIndex - 1].setFrameRate(framRate);
                EnemyManager.instance.currentEnemySprite.setFrameRate(framRate);
                lastTapTime = Time.realtimeSinceStartup;
            }
        }
        
        if (didCrit || isCrit)
        {
            this.critDamage = damage;
            UIManager.showUI("ui/comboUI/critDamageUI");
        }

        BattleManager.instance.damageCurrentEnemy(damage, true, true, this.GetDamageSpawnPos());
        TrophyManager.instance.AddToTrophy(TrophyType.TapCount, 1);
        ActiveManager.instance.addProgress(ActiveType.tapNum, 1);
    }

    public Vector3 GetDamageSpawnPos()
    {
        return lastDamageSpawnPos;
    }

    /// <summary>
    /// The ID is recorded before the sprite check, and a repeat of the current ID returns without
    /// touching the sprite.
    /// </summary>
    public void changeWeapon(int weaponId)
    {
        if (_currentWeaponId == weaponId)
        {
            return;
        }
        _currentWeaponId = weaponId;
        if (currentSprite == null) return;
        currentSprite.changeWeapon(_currentWeaponId);
    }
    /// <summary>
    /// Returns the instance registered in Awake, or else finds the GameObject named
    /// "playerManager". Returns null if neither exists.
    /// </summary>
    public static PlayerManager instance
    {
        get
        {
            if (sharedInstance == null)
            {
                GameObject obj = GameObject.Find("playerManager");
                if (obj != null)
                    sharedInstance = obj.GetComponent<PlayerManager>();
            }
            return sharedInstance;
        }
    }

    /// <summary>
    /// 获取统计
    /// </summary>
    public double GetStatBonus(BuffType buffType)
    {
        if (this.allStatBuff == null)
        {
            return 0;
        }
        if (this.allStatBuff.ContainsKey(buffType) == false)
        {
            this.allStatBuff[buffType] = 0;
        }
        return this.allStatBuff[buffType];
    }

    /// <summary>
    /// 清除状态
    /// </summary>
    public void RemoveStatBonus(BuffType buffType, double magnitude, bool iNeedToCallDelegate = true)
    {
        if (!this.allStatBuff.ContainsKey(buffType))
        {
            return;
        }
        this.AddStatBuff(buffType, -magnitude, iNeedToCallDelegate);
    }


    /// <summary>
    /// 添加状态
    /// </summary>
    public void AddStatBuff(BuffType buffType, double magnitude, bool iNeedToCallDelegate = true)
    {
        if (this.allStatBuff.ContainsKey(buffType) == false)
        {
            this.allStatBuff[buffType] = 0;
        }

        double newMagnitude = this.allStatBuff[buffType] + magnitude;
        this.allStatBuff[buffType] = newMagnitude;

        // Artifact damage types recompute player stats even when iNeedToCallDelegate is false.
        if (buffType == BuffType.AllDamageArtifact || buffType == BuffType.ArtifactDamageBoost)
        {
            this.currentDataInfo.updatePlayerStats();
        }
        // With the flag off, only the total changes. Crit and tap-damage values stay stale until
        // something recalculates them.
        if (iNeedToCallDelegate)
        {
            switch (buffType)
            {
                case BuffType.AllDamage:
                case BuffType.AllDamageArtifact:
                case BuffType.AllDamageCustomization:
                    {
                        if (GameControl.UpdateAllDamageDelegate != null)
                        {
                            GameControl.UpdateAllDamageDelegate();
                        }
                    }

                    break;
                case BuffType.HeroAttackSpeedActive:
                    {
                        if (GameControl.UpdateHeroAttackSpeedDelegate != null)
                        {
                            GameControl.UpdateHeroAttackSpeedDelegate();
                        }
                    }

                    break;
                case BuffType.CritChance:
                    {
                        this.currentDataInfo.UpdateCriticalChance();
                    }

                    break;
                case BuffType.CritDamageArtifact:
                case BuffType.CritDamagePassive:
                case BuffType.CritDamageCustomization:
                    {
                        this.currentDataInfo.UpdateCriticalDamageMultiplier();
                    }

                    break;

                case BuffType.TapDamagePassive:
                case BuffType.TapDamageFromDPS:
                case BuffType.TapDamageActive:
                case BuffType.TapDamageArtifact:
                    {
                        // Does nothing until the game has finished loading.
                        this.UpdateTapDamage();
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// 激活主动技能
    /// </summary>
    public void ActivateActiveSkill(int skillID, bool isFairty = false, bool isShop = false)
    {
        // Direct cast, so the entry for skillID must be an ActiveSkillDataInfo.
        ActiveSkillDataInfo activeSkillInfo = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[skillID];
        if (activeSkillInfo.ActivateSkill())
        {
            this.activeActiveSkills.Add((int)activeSkillInfo.skillID);
            if (isFairty == false)
            {
                    SkillManager.instance.addPlayerSkillToList((int)activeSkillInfo.skillID, (int)activeSkillInfo.skillLevel, activeSkillInfo.lastReleaseTime);
                    ActiveManager.instance.useSkill((int)activeSkillInfo.skillID, isShop);
            }
            if (GameControl.ActiveSkillActivatedDelegate != null)
            {
                GameControl.ActiveSkillActivatedDelegate(activeSkillInfo);
            }
        }
    }

    public void qteRewardGold()
    {
        EnemyDataInfo enemy = BattleManager.instance.currentEnemy;
        EnemyDataInfo enemyDataInfo;
        if (enemy == null)
        {
            enemyDataInfo = new EnemyDataInfo(1001, 1000, EnemyType.Normal);
        }
        else {
             enemyDataInfo = new EnemyDataInfo(enemy.id, enemy.maxHP,EnemyType.Normal);
        }
        RewardEnemyGold(enemyDataInfo);
    }
    /// <summary>
    /// 获取怪物金币
    /// </summary>
    public double getNormalEnemyGold()
    {
        double playerGoldStat2 = BattleManager.instance.GetStageBaseGold((int)BattleManager.instance.currentStage);
        playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldMinion));
        if (UnityEngine.Random.value < this.GetStatBonus(BuffType.Gold10xChance))
        {
            playerGoldStat2 *= 10;
        }
        playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldOnline));
        return playerGoldStat2;
    }

    /// <summary>
    /// 获取怪物金币
    /// </summary>
    private void RewardEnemyGold(EnemyDataInfo enemy)
    {
        double playerGoldStat2 = BattleManager.instance.GetStageBaseGold((int)BattleManager.instance.currentStage);

        if (enemy.IsBoss)
        {
            playerGoldStat2 *= BattleManager.instance.GetCurrentBossHPGoldMultiplier();
            playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldBoss));
            playerGoldStat2 *= GameServerVars.bossGoldMultiplier;
        }
        else if (enemy.IsChest)
        {
            playerGoldStat2 *= GameServerVars.treasureBoxGoldMultiplier;
            playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldTreasurePassive));
            playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldTreasureArtifact));
            playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldTreasureCustomization));
            TrophyManager.instance.AddToTrophy(TrophyType.ChestsOpened, 1);
        }
        else if (enemy.IsDungeon)
        {
            // Dungeon enemies pay nothing through this path.
            return;
        }
        else
        {
            playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldMinion));
            if (UnityEngine.Random.value < this.GetStatBonus(BuffType.Gold10xChance))
            {
                playerGoldStat2 *= 10;
            }
        }
        playerGoldStat2 *= (1.0f + this.GetStatBonus(BuffType.GoldOnline));
        // The integer Random.Range excludes its upper bound, so normal enemies drop 3, 4 or 5
        // coins. Chests drop 20 and bosses drop 12.
        int rewardTimes = UnityEngine.Random.Range(3, 6);
        if (enemy.IsChest == true)
        {
            rewardTimes = 20;
        }
        else if (enemy.IsBoss == true)
        {
            rewardTimes = 12;
        }
        // On the first playthrough, the fifth kill of stage 2 pays exactly 50 before bonuses.
        if (BattleManager.instance.getPlayer().newGameCount == 0)
        {
            if ((int)BattleManager.instance.currentStage == 2 && (int)BattleManager.instance.killsInWave == 5)
            {
                playerGoldStat2 = 50;
            }
        }
        //小于5每次只发一个
        bool temOnce = false;
        // Small totals pay one coin worth 1 per unit, rounded to even: 3.6 gives 4 coins, 2.5
        // gives 2, and 0.4 gives none.
        if(playerGoldStat2 <= 5)
        {
            rewardTimes = (int)System.Math.Round(playerGoldStat2);
            temOnce = true;
        }
        // The anger multiplier is applied after the small-total check and is skipped during a tap
        // battle. In one-per-coin mode it has no effect.
        if (!TapBattleManager.instance.startBattling)
        {
            playerGoldStat2 *= (AngerManager.instance.goldValue + 1);
        }
        
        for (int i = 0; i < rewardTimes; i++)
        {
            if (temOnce)
            {
                CoinItem.ShowCoin(1, GameConst.coinSpawnPoint);
            }
            else
            {
                // The total is split evenly with a floor of 1 per coin. For example, 180 over 4
                // coins gives 45 each.
                double earnGold = playerGoldStat2 / rewardTimes;
                if (earnGold < 1)
                {
                    earnGold = 1;
                }
                CoinItem.ShowCoin(earnGold, GameConst.coinSpawnPoint);
            }
        }
    }

    /// <summary>
    /// 玩家升级
    /// </summary>
    public bool UpgradePlayer(int iLevels = 1)
    {
        int levelsUpgradedRepeatedly = this.currentDataInfo.GetNumLevelsToUnlockByGivenGoldAmount((int)this.currentDataInfo.playerLevel, this.currentDataInfo.gold);
        // A single-level request succeeds whenever gold covers the cost of the current level.
        if (iLevels == 1 && this.currentDataInfo.gold >= this.currentDataInfo.GetUpgradeCostByLevel((int)this.currentDataInfo.playerLevel))
        {
            levelsUpgradedRepeatedly = 1;
        }

        // Caps the upgrade at the request. For example, if 10 levels are asked for and gold covers
        // 3, it upgrades 3.
        if (levelsUpgradedRepeatedly > iLevels)
        {
            levelsUpgradedRepeatedly = iLevels;
        }

        if (levelsUpgradedRepeatedly <= 0)
        {
            return false;
        }

        // The single-level cost is read before UpgradePlayer runs. Multi-level requests are priced
        // for the capped count.
        double upgradeCostToSubtract = this.currentDataInfo.nextUpgradeCost;
        if (iLevels > 1)
        {
            upgradeCostToSubtract = this.currentDataInfo.GetUpgradeCostByMultiLevels(levelsUpgradedRepeatedly);
        }

        this.currentDataInfo.UpgradePlayer(levelsUpgradedRepeatedly);
        this.currentDataInfo.SpendGold(upgradeCostToSubtract);
        currentSprite.lvUpEffect(1);

        
        PlatformMessageHandle.current.submitExtendData();
        int level = (int)this.currentDataInfo.playerLevel;
        BattleManager.instance.addLevelUpToList(ModelType.PLAYER, -1, level, 0);
        return true;
    }

    public void UpdateTapDamage()
    {
        if (GameControl.isGameLoaded)
        {
            this.currentDataInfo.updatePlayerStats();

        }
    }

    /// <summary>
    /// True when a first-time player at level 20 or below can afford the next level, or when any
    /// hero skill that is unlearned, level-unlocked and affordable exists.
    /// </summary>
    public bool getShowNewImage()
    {
        bool bol = false;
        if (GameControl.isFirstPlayer && (int)instance.currentDataInfo.playerLevel <= 20)
        {
            bol = (instance.currentDataInfo.gold >= instance.currentDataInfo.nextUpgradeCost);
            if (bol)
            {
                return bol;
            }
        }

        bol = false;
        PlayerDataInfo playerDataInfo = instance.currentDataInfo;

        for (int i = 0; i < playerDataInfo.heroSkills.Count; i++)
        {
            SkillDataInfo skillInfo = SkillManager.instance.allSkillInfo[playerDataInfo.heroSkills[i]];
            // Skills with no positive required level are left out here and in the list below.
            if ((int)skillInfo.requiredLevel <= 0) { continue; }

            var activeSkillInfo = skillInfo as ActiveSkillDataInfo;
            double sk = activeSkillInfo.GetNextUpgradeCost();
            if ((int)activeSkillInfo.skillLevel == 0 && (int)instance.currentDataInfo.playerLevel >= (int)activeSkillInfo.requiredLevel && instance.currentDataInfo.gold >= sk)
            {
                return true;
            }
        }
        return bol;
    }
    //具体的等级说明列表
    public void getListPlayerDataInfo(List<PlayerListData> list)
    {
        PlayerListData pld = new PlayerListData();
        pld.type = PlayerListDataType.player;
        pld.pdi = instance.currentDataInfo;
        list.Add(pld);

        PlayerDataInfo playerDataInfo = instance.currentDataInfo;
        for (int i = 0; i < playerDataInfo.heroSkills.Count; i++)
        {
            SkillDataInfo skillInfo = SkillManager.instance.allSkillInfo[playerDataInfo.heroSkills[i]];
            if ((int)skillInfo.requiredLevel <= 0) { continue; }

            var activeSkillInfo = skillInfo as ActiveSkillDataInfo;

            pld = new PlayerListData();
            pld.type = PlayerListDataType.skillType;
            pld.asdi = activeSkillInfo;
            list.Add(pld);
        }
        pld = new PlayerListData();
        pld.type = PlayerListDataType.salvage;
        list.Add(pld);

        pld = new PlayerListData();
        pld.type = PlayerListDataType.diamondSalvage;
        list.Add(pld);
    }

    /// <summary>
    /// 开启基础金币自动战斗
    /// </summary>
    public void startBaseAutoFight()
    {
        this.autoFightTime = 0.0f;
        this.autoFightDelayTime = 1.0f;
        this.advancedAutoFight = false;
        this.baseAutoFight = true;
        if (ActionManager.autoFightStatsChangeEvent != null)
        {
            ActionManager.autoFightStatsChangeEvent();
        }
    }

    /// <summary>
    /// 结束基础金币自动战斗
    /// </summary>
    public void finishBaseAutoFight()
    {
        this.baseAutoFight = false;
        if (ActionManager.autoFightStatsChangeEvent != null)
        {
            ActionManager.autoFightStatsChangeEvent();
        }
    }

    /// <summary>
    /// 开启Dom腰包自动战斗
    /// </summary>
    public void startAdvancedAutoFight()
    {
        this.autoFightTime = 0.0f;
        this.autoFightDelayTime = 0.25f;

        this.baseAutoFight = false;
        this.advancedAutoFight = true;
        if (ActionManager.autoFightStatsChangeEvent != null)
        {
            ActionManager.autoFightStatsChangeEvent();
        }
    }

    /// <summary>
    /// 结束Dom腰包自动战斗
    /// </summary>
    public void finishAdvancedAutoFight()
    {
        this.advancedAutoFight = false;
        if (ActionManager.autoFightStatsChangeEvent != null)
        {
            ActionManager.autoFightStatsChangeEvent();
        }
    }


    public bool getBaseAutoFight()
    {
        return this.baseAutoFight;
    }

    public bool getAdvancedAutoFight()
    {
        return this.advancedAutoFight;
    }

    /// <summary>
    /// True if either auto-fight mode is on. doTapAttack uses this to mute the tap sound.
    /// </summary>
    public bool getIsAutoFight()
    {
        if (this.baseAutoFight)
        {
            return true;
        }

        if (this.advancedAutoFight)
        {
            return true;
        }

        return false;
    }
}
