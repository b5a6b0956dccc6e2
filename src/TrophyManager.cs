/*
 * Holds one TrophyDataInfo per trophy type, built from config in Awake, updates their progress
 * from game events and passes each change to TrophyProxy. Start subscribes to enemy death, stage,
 * hero DPS and login reset events and calls init, which restores the current player's saved trophy
 * state from login data; OnDestroy removes the same subscriptions. Update uploads the pending
 * progress through TrophyProxy every 33 seconds, unless the session expired, the game is offline,
 * there is no player, or the player id is 1. OnApplicationQuit uploads once more. It also sums
 * per-trophy DPS bonuses into DPSMultiplier and lists trophies with new ones first.
 */
using System;
using System.Collections.Generic;
using gameRes;
using pritanex.game;
using UnityEngine;

public class TrophyManager : MonoBehaviour
{
    public delegate void TrophyUpdateDelegate (TrophyType updateID);
    bool initialized = false;

    /// <summary>
    /// Seconds between the progress uploads made from Update.
    /// </summary>
    private static float delayTime = 33f;

    public Dictionary<TrophyType,TrophyDataInfo> allTrophies { get; private set; }

    public float DPSMultiplier { get; private set; }
    private static TrophyManager sharedInstance;
    /// <summary>
    /// Accumulates frame time toward delayTime.
    /// </summary>
    private float count = 0;

    /// <summary>
    /// Adds to the existing progress for counters such as kills and gold, then queues the trophy
    /// with TrophyProxy; an unknown id does nothing.
    /// </summary>
    public void AddToTrophy (TrophyType trophyID, double addProgress)
    {
        TrophyDataInfo theTrophyInfo = GetTrophyDataInfo (trophyID);
        if (theTrophyInfo != null) {
            theTrophyInfo.AddToTrophy (addProgress);
            TrophyProxy tp = NetManager.getProxyByName ("trophyProxy") as TrophyProxy;
            tp.addProgress(theTrophyInfo);
        }
    }

    void AllHeroesDPSUpdatedHandler ()
    {
        SetTrophyAmount (TrophyType.HeroDPS, HeroManager.instance.currentAllHeroDPS);
    }

    /// <summary>
    /// Building the table in Awake means it exists before any Start runs, including this class's
    /// own init.
    /// </summary>
    void Awake ()
    {
        sharedInstance = this;
        InitializeTrophyDataInfo ();
    }

    void Update ()
    {
        // An early return here leaves count unchanged, so the timer resumes where it stopped.
        if (Global.sessionExpire)
        {
            return;
        }

        if (Global.offLine)
        {
            return;
        }

        count += Time.deltaTime;
        // count resets before the player checks, so a skipped upload still waits a full 33 seconds
        // before the next try.
        if (count >= delayTime) {
            count = 0;
            LoginProxy lp = NetManager.getProxyByName ("loginProxy") as LoginProxy;
            if (lp.currentPlayer== null)
            {
                return;
            }
            if (lp.currentPlayer.playerId == 1) {
                return;
            }
            TrophyProxy tp = NetManager.getProxyByName ("trophyProxy") as TrophyProxy;
            tp.sendTrophyProgress ();
        }
    }

    void EnemyDeadHandler (EnemyDataInfo enemy)
    {
        AddToTrophy (TrophyType.MonsterKill, 1);
        if (enemy.IsBoss) {
            AddToTrophy (TrophyType.BossKill, 1);
        }
    }

    /// <summary>
    /// Returns null both before the table exists and for types that are not in config.
    /// </summary>
    public TrophyDataInfo GetTrophyDataInfo (TrophyType trophyID)
    {
        if (allTrophies != null && allTrophies.ContainsKey (trophyID)) {
            return allTrophies [trophyID];
        }
        return null;
    }
    public List<TrophyDataInfo> GetTrophyDataInfoList ()
    {
        List<TrophyDataInfo> rs = new List<TrophyDataInfo> ();
        foreach (KeyValuePair<TrophyType,TrophyDataInfo> kvp in allTrophies) {
            if (kvp.Value != null) {
                rs.Add (kvp.Value);
            }
        }
        rs.Sort (sortCompare);
        return rs;
    }
    /// <summary>
    /// Puts new trophies before the others and treats the rest as equal. List.Sort is not stable,
    /// so the order within each group is not kept.
    /// </summary>
    static int sortCompare (TrophyDataInfo a, TrophyDataInfo b)
    {
        if (a.newTrophy) {
            if (b.newTrophy) {
                return 0;
            }
            return -1;
        }
        else if (b.newTrophy) {
            if (a.newTrophy) {
                return 0;
            }
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Runs once. Each config entry adds one entry keyed by its trophy id, and Dictionary.Add
    /// throws if two entries share an id.
    /// </summary>
    private void InitializeTrophyDataInfo ()
    {
        if (!initialized) {
            allTrophies = new Dictionary<TrophyType, TrophyDataInfo> ();
            initialized = true;
            Dictionary<int, TrophiesInfo> trophyConfig = GameConfig.getDatas<TrophiesInfo> ();
            TrophyDataInfo theTrophyInfo;
            foreach (TrophiesInfo theTrophyConfigInfo in trophyConfig.Values) {
                theTrophyInfo = new TrophyDataInfo (theTrophyConfigInfo);
                allTrophies.Add (theTrophyInfo.trophyID, theTrophyInfo);
            }
        }
    }

    /// <summary>
    /// True if at least one trophy is flagged new.
    /// </summary>
    public bool NewTrophy ()
    {
        bool hasNewTrophy = false;
        foreach (KeyValuePair<TrophyType,TrophyDataInfo> kvp in allTrophies) {
            if (kvp.Value != null) {
                hasNewTrophy |= kvp.Value.newTrophy;
            }
        }
        return hasNewTrophy;
    }

    /// <summary>
    /// Removing a freshly made delegate works because delegate equality compares target and method,
    /// so these undo the subscriptions made in Start.
    /// </summary>
    void OnDestroy ()
    {
        BattleManager.enemyDeadDelegate -= new BattleManager.BattleDelegate (EnemyDeadHandler);
        GameControl.StageProgressUpdateDelegate -= new Action (StageUpdateHandler);
        GameControl.AllHeroesDPSUpdatedDelegate -= new Action(AllHeroesDPSUpdatedHandler);
        GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
    }

    /// <summary>
    /// Zeroes progress and both status values of every trophy locally; nothing is queued with
    /// TrophyProxy here.
    /// </summary>
    public void ResetTrophies ()
    {
        foreach (KeyValuePair<TrophyType,TrophyDataInfo> kvp in allTrophies) {
            if (kvp.Value != null) {
                kvp.Value.SetTrophyInitial (0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Sums GetCurrentDPS over all trophies, e.g. 2, 0 and 5 give 7; the int sum is stored in a
    /// float property.
    /// </summary>
    public void SetDPSMultiplier ()
    {
        int multiplyValue = 0;
        if (allTrophies != null) {
            foreach (KeyValuePair<TrophyType,TrophyDataInfo> kvp in allTrophies) {
                if (kvp.Value != null) {
                    multiplyValue += kvp.Value.GetCurrentDPS ();
                }
            }
        }
		
        if (DPSMultiplier != multiplyValue) {
            DPSMultiplier = multiplyValue;
        }
    }

    /// <summary>
    /// Unlike AddToTrophy, this replaces progress with an absolute value, used for stage, hero DPS
    /// and owned artifact counts read fresh from their source. An unknown id is logged.
    /// </summary>
    public void SetTrophyAmount (TrophyType trophyID, double newProgress)
    {
        TrophyDataInfo theTrophyInfo = GetTrophyDataInfo (trophyID);
        if (theTrophyInfo != null) {
            theTrophyInfo.SetTrophyProgress (newProgress);
            TrophyProxy tp = NetManager.getProxyByName ("trophyProxy") as TrophyProxy;
            tp.addProgress(theTrophyInfo);
        } else {
            Debug.LogError ("Cannot find trophy");
        }
    }
    private void StageUpdateHandler ()
    {
        // The unlocked stage is cast to int before it becomes progress.
        SetTrophyAmount (TrophyType.ReachStage, (int)BattleManager.instance.unlockedStage);
    }
    void Start ()
    {
        BattleManager.enemyDeadDelegate += EnemyDeadHandler;
        GameControl.StageProgressUpdateDelegate += StageUpdateHandler;
        GameControl.AllHeroesDPSUpdatedDelegate += AllHeroesDPSUpdatedHandler;
        GameControl.resetLoginDelegate += resetLoginDelegateHandler;
        init();
    }

    private void OnApplicationQuit()
    {
        TrophyProxy tp = NetManager.getProxyByName("trophyProxy") as TrophyProxy;
        tp.sendTrophyProgress();
    }

    private void resetLoginDelegateHandler()
    {
        init();
    }
    /// <summary>
    /// Does nothing without a logged-in player. Otherwise it clears the proxy's pending progress,
    /// then restores each saved server entry's progress, goal and reward state and queues it again.
    /// The server's trophy id indexes allTrophies directly. CollectRelics is queued last, after
    /// ArtifactManager.resetTrophyCollectRelics has been called.
    /// </summary>
    private void init()
    {
        Debug.Log("trophyManager.init");
        LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
        if (lp.currentPlayer == null)
        {
            return;
        }
        Player p = lp.currentPlayer;
        TrophyProxy tp = NetManager.getProxyByName("trophyProxy") as TrophyProxy;
        tp.clearProgress();
        TrophyInfoFromServer tifs;
        TrophyDataInfo tdi;
        for (int i = 0; i < p.trophyInfos.Count; i++)
        {
            tifs = p.trophyInfos[i];
            tdi = allTrophies[(TrophyType)tifs.trophyId];
            tdi.SetTrophyInitial(tifs.progress, tifs.goalComplete, tifs.rewardCollect);
            tp.addProgress(tdi);
        }
        ArtifactManager.resetTrophyCollectRelics();
        tdi = allTrophies[TrophyType.CollectRelics];
        if (tdi != null)
        {
            tp.addProgress(tdi);
        }
    }

    /// <summary>
    /// Gold is added cumulatively, so each call raises the total by goldAmount.
    /// </summary>
    public void UpdateCollectGoldTrophy (double goldAmount)
    {
        AddToTrophy (TrophyType.CollectGold, goldAmount);
    }

    public void UpdateOwnedArtifactTrophy ()
    {
        // Uses the absolute count of owned artifacts rather than an increment.
        SetTrophyAmount (TrophyType.OwnArtifacts, ArtifactManager.ownedArtifactCount ());
    }

    /// <summary>
    /// Falls back to the scene object named trophyManager and returns null if it is not found.
    /// </summary>
    public static TrophyManager instance {
        get {
            if (sharedInstance == null) {
                //此处注意要与你代码自动构建的gameObject的名称一致
                var go = GameObject.Find ("trophyManager");
                if (go != null) {
                    sharedInstance = go.GetComponent<TrophyManager> ();
                } 
            }
            return sharedInstance;
        }
    }
}
