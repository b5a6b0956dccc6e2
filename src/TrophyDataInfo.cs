/*
 * Tracks one trophy built from a TrophiesInfo record: five goals, five matching rewards, the
 * accumulated progress, how many goals are met and how many rewards have been claimed.
 * goalsCompleted is recomputed from currentProgress on every update. newTrophy is true while
 * claimed rewards lag behind met goals, and CollectTrophy claims them one at a time in goal order.
 */
using UnityEngine;
using gameRes;

public class TrophyDataInfo {
    private TrophiesInfo _info;
    public TrophyDataInfo(TrophiesInfo info) {
        _info = info;

        // Enum.Parse throws if trophiesInfoID is not a TrophyType name.
        TrophyType type = (TrophyType)System.Enum.Parse(typeof(TrophyType), _info.trophiesInfoID);
        double[] goalsArr = new double[] { _info.goal1, _info.goal2, _info.goal3, _info.goal4, _info.goal5 };
        int[] rewardsArr = new int[] { _info.reward1, _info.reward2, _info.reward3, _info.reward4, _info.reward5 };

        this.trophyID = type;
        this.goals = goalsArr;
        this.rewards = rewardsArr;
        this.goalsCollected = 0;
        this.currentProgress = 0;
        this.goalsCompleted = 0;
    }

    public string getName()
    {
        string showStr = _info.name;
        // Once all five goals are met, the name shows the last goal instead of reading past the
        // array.
        if (goalsCompleted >= goals.Length)
        {
            showStr = showStr.Replace("[XXX]", StringUtil.ShowDoubleInShortString(goals[goalsCompleted-1]));
        }
        else
        {
            showStr = showStr.Replace("[XXX]", StringUtil.ShowDoubleInShortString(goals[goalsCompleted]));
        }

        return showStr;
    }

    public void AddToTrophy(double addProgress) {
        this.currentProgress += addProgress;
        // The count restarts from zero each time and counts goals in order until the first unmet
        // one, so with goals 100 and 500, a progress of 150 gives 1.
        this.goalsCompleted = 0;
        if (this.goalsCompleted < this.goals.Length && this.currentProgress >= this.goals[this.goalsCompleted]) {
            while (this.goalsCompleted < this.goals.Length && this.currentProgress >= this.goals[this.goalsCompleted]) {
                this.goalsCompleted++;
            }
            // Called only when at least the first goal is met.
            TrophyManager.instance.SetDPSMultiplier();
        }
    }

    public int CollectTrophy() {
        if (!this.newTrophy) {
            return 0;
        }

        // Rewards are claimed in order: with 3 goals met and 1 collected, this returns rewards[1]
        // and leaves 2 collected.
        int result = this.rewards[this.goalsCollected];
        this.goalsCollected++;
        return result;
    }

    /// <summary>
    /// 领取奖励给玩家,不改动其他数据
    /// </summary>
    /// <returns>The diamond.</returns>
    public int collectDiamond()
    {
        if (!this.newTrophy)
        {
            return 0;
        }

        // Returns the same reward as CollectTrophy but does not advance goalsCollected, so calling
        // it again returns the same value.
        int result = this.rewards[this.goalsCollected];
        return result;
    }
    
    /// <summary>
    /// 获取已经完成成就的的奖励.
    /// </summary>
    /// <returns>The current DP.</returns>
    public int GetCurrentDPS() {
        if (this.goalsCompleted <= 0) {
            return 0;
        }
        if (this.goalsCompleted <= this.rewards.Length) {
            // This is the reward of the highest met goal: 2 goals met gives rewards[1].
            return this.rewards[this.goalsCompleted - 1];
        }
        return this.rewards[this.goals.Length - 1];
    }

    /// <summary>
    /// 获取未完成的成就的目标.
    /// </summary>
    /// <returns>The current goal.</returns>
    public double GetCurrentGoal() {
        if (this.goalsCompleted < this.goals.Length) {
            return this.goals[this.goalsCompleted];
        }
        return 0;
    }

    public int GetNextDPS() {
        if (this.goalsCompleted <= 0 && this.rewards.Length >= 1) {
            return this.rewards[0];
        }
        // This is the reward of the next unmet goal, or 0 once all goals are met.
        if (this.goalsCompleted < this.rewards.Length) {
            return this.rewards[this.goalsCompleted];
        }
        return 0;
    }

    public bool IsComplete() {
        return this.goalsCompleted >= this.goals.Length;
    }

    public void SetTrophyInitial(double progress, int goalsCompleted, int goalsCollected) {
        // The given progress replaces the current one, so a reset or a login with lower progress
        // takes effect.
        this.currentProgress = progress;
        this.goalsCompleted = 0;
        // Unlike the update methods, this counts every goal met rather than stopping at the first
        // unmet one.
        for (int i = 0; i < this.goals.Length; i++) {
            if (this.currentProgress >= this.goals[i]) {
                this.goalsCompleted++;
            }
        }
        this.goalsCollected = goalsCollected;
    }

    public void SetTrophyProgress(double progress) {
        // Progress only moves up here; a lower value is ignored, but the goals are still
        // recounted.
        if (this.currentProgress < progress) {
            this.currentProgress = progress;
        }
        this.goalsCompleted = 0;
        if (this.goalsCompleted < this.goals.Length && this.currentProgress >= this.goals[this.goalsCompleted]) {
            while (this.goalsCompleted < this.goals.Length && this.currentProgress >= this.goals[this.goalsCompleted]) {
                this.goalsCompleted++;
            }
            TrophyManager.instance.SetDPSMultiplier();
        }
    }

    public double currentProgress { get; private set; }

    public double[] goals { get; private set; }

    public int goalsCollected { get; private set; }

    public int goalsCompleted { get; private set; }

    public bool newTrophy {
        get {
            // With 3 goals met and 1 collected, two rewards are still waiting to be claimed.
            return this.goalsCollected < this.goalsCompleted;
        }
        private set {
        }
    }

    public int[] rewards { get; private set; }

    public TrophyType trophyID { get; private set; }
}
