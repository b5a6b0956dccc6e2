/*
 * Spawns fairies and picks the power-up a fairy grants. Start launches FairyMoveManager, which
 * loops forever. Outside a tap battle it sends one fairy, or a pair from opposite sides while the
 * double-fairy period begun by ActivateShareGold is under a day old, then waits a server-set
 * random time. During a tap battle it rechecks every second. The bonus methods run two chains of
 * CreateBonusGoldFairy, one from each side. ActivateRandomFairyPowerUp draws a power-up by
 * weighted chance. For a video power-up with a rewarded ad ready, it stores the choice and shows a
 * prompt; showFairyViedoReward applies it later. A static count of fairies is reported through the
 * created and destroyed delegates.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Controls the spawning of Gold fairies.
/// </summary>
public class FairyManager : MonoBehaviour
{
    /// <summary>
    /// The Fairy Prefab [Drag and drop from Prefab folder].
    /// </summary>
    public GameObject fairyPrefab;

    /// <summary>
    /// Totals for the bonus methods, split in half between the right and left chains: 20 gives 10
    /// per side, 4 gives 2.
    /// </summary>
    public const int makeItRainFairyCount = 20;
    public const int makeItRainPartyFairyCount = 4;

    private static FairyManager sharedInstance;

    public static Action<int> FairyCreatedDelegate;
    public static Action<int> FairyDestroyedDelegate;

    /// <summary>
    /// Raised by CreateAndMoveFairy and lowered by HandleDestroyFairy; CreateBonusGoldFairy does
    /// not change it.
    /// </summary>
    private static int activeFairys;

    /// <summary>
    /// Starts the double-fairy period now and saves its start as an int timestamp, so Start can
    /// restore it on the next launch.
    /// </summary>
    public void ActivateShareGold()
    {
        SetDoubleFairyTime();
        int time = Convert.ToInt32(GameControl.ConvertDateTimeInt(doubleFairyTime));
        GameSetManager.saveDoubleFairyTime(time);
    }

	public void ActivateBonusGold()
	{
		// Both chains start in the same frame, one per side; the final true makes each fairy use
		// the centre-rectangle movement.
		StartCoroutine(CreateBonusGoldFairy(makeItRainFairyCount / 2, 0.2f, true, FairyType.MakeItRain,true));
		StartCoroutine(CreateBonusGoldFairy(makeItRainFairyCount / 2, 0.2f, false, FairyType.MakeItRain,true));
	}


	/// <summary>
	/// Same split as ActivateBonusGold, but isBonusCash stays false, so these fairies use
	/// MoveInFairy.
	/// </summary>
	public void ActivateBonusPartyGold()
	{
		StartCoroutine(CreateBonusGoldFairy(makeItRainPartyFairyCount / 2, 0.2f, true, FairyType.MakeItRainParty));
		StartCoroutine(CreateBonusGoldFairy(makeItRainPartyFairyCount / 2, 0.2f, false, FairyType.MakeItRainParty));

	}

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        sharedInstance = this;
    }


    /// <summary>
    /// The power-up waiting on a rewarded video and the position to use for it; set when the prompt
    /// is shown and cleared once applied.
    /// </summary>
    PowerDataInfo videoFairyPowerUp;
    Vector3 chestPosition = Vector3.zero;

   /// <summary>
   /// When skillID is non-zero, marks that skill as a fairy skill and then hands the power-up to
   /// PowerUpManager at the given position. The cast throws unless the stored skill is an
   /// ActiveSkillDataInfo.
   /// </summary>
   void ActivateFairyPowerUp(PowerDataInfo fairyPowerUp , Vector3 position)
   {
        if (fairyPowerUp != null)
        {
                if (fairyPowerUp.skillID != 0)
                {
                    ((ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[fairyPowerUp.skillID]).SetAsFairySkill();
                }
                PowerUpManager.instance.PowerUpActivated(fairyPowerUp, position);
        }

  }

   /// <summary>
   /// Gold-diamond fairies pick FairyGold with probability dungeonFairyGoldChance and FairyDiamond
   /// otherwise. Other fairies walk the table, adding up chances, and take the first entry whose
   /// running total exceeds a random draw.
   /// </summary>
   public void ActivateRandomFairyPowerUp(Vector3 position,bool goldDiamondFairy = false)
   {
       Dictionary<PowerUpID, PowerDataInfo> fairyPowerUpInfo = PowerUpManager.instance.fairyPowerUpInfo;
       if (fairyPowerUpInfo != null)
       {
           PowerDataInfo fairyPowerUp = null;
           if (goldDiamondFairy)
           {
               if (UnityEngine.Random.value < GameServerVars.dungeonFairyGoldChance)
               {
                   fairyPowerUp = fairyPowerUpInfo[PowerUpID.FairyGold];
               }
               else
               {
                   fairyPowerUp = fairyPowerUpInfo[PowerUpID.FairyDiamond];
               }
           }else{
                // By default the draw lies in 0 to 1, so the chances act as fractions of 1.
                double percentage = UnityEngine.Random.Range(0.0f , 1.0f);
                // Before firstStageToShowVideoAds, or during a boss, the draw range shrinks to the
                // sum of the non-video entries' chances. Example: non-video chances 0.5 and 0.2
                // give a draw in 0 to 0.7.
                if (BattleManager.instance.unlockedStage < GameServerVars.firstStageToShowVideoAds || BattleManager.instance.IsBossOn())
                {
                    double chance = 0;
                    foreach (var tPower in fairyPowerUpInfo)
                    {
                        if (tPower.Value == null)
                            continue;
                        if (!(bool)tPower.Value.movie)
                        {
                            chance += tPower.Value.chance;
                        }
                    }
                    percentage = UnityEngine.Random.Range(0.0f, (float)chance);
                }
                double currentChance = 0;
                foreach (var powerUp in fairyPowerUpInfo)
                {
                    if (powerUp.Value == null)
                        continue;
                    currentChance += powerUp.Value.chance;
                    // Example: chances 0.6, 0.3 and 0.1 in enumeration order with a draw of 0.75
                    // give totals 0.6 and then 0.9, so the second entry is picked.
                    if (currentChance > percentage)
                    {
                        // check if power is martialart type, and if PlayerManager has the skill already (when number of available skills number outweighs available slots
                        bool firstRareFairy = true;
                        // A skill power-up is dropped when any active skill already has the same
                        // buffType, which leaves fairyPowerUp null.
                        if (powerUp.Value.skillID != 0)
                        {
                            ActiveSkillDataInfo skillInfo = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[powerUp.Value.skillID];
                            for (int j = 0; j < PlayerManager.instance.activeActiveSkills.Count; j++)
                            {
                                ActiveSkillDataInfo activeSkillInfo = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[PlayerManager.instance.activeActiveSkills[j]];
                                if (activeSkillInfo.buffType == skillInfo.buffType )
                                {
                                        firstRareFairy = false;
                                        break;
                                }
                           
                            }
                        }
                        else if(BattleManager.instance.unlockedStage < 30 && (powerUp.Value.powerUpID == PowerUpID.FairyDiamond || powerUp.Value.powerUpID == PowerUpID.FairyDiamondPlus))
                        {
                            //first 30 stages no diamond fairies appears
                            break;
                        }
                        
                        if(firstRareFairy)
                        {
                            fairyPowerUp = powerUp.Value;
                        }
                   
                        break;
                    }
                }

           }
           // Every case that chose nothing falls back to FairyGold when the table has it. That
           // covers a duplicate skill, an early diamond, or a draw above the summed chances.
           if (fairyPowerUp == null && fairyPowerUpInfo.ContainsKey(PowerUpID.FairyGold))
           {
               fairyPowerUp = fairyPowerUpInfo[PowerUpID.FairyGold];
           }
           
           if (fairyPowerUp != null)
           {
                // Video counts as available only on Android or iOS, when the isShowAdmob config
                // value is not "false" and a rewarded ad is ready. On other platforms every
                // power-up is applied at once.
                bool available = false;
                if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
                    if (ParseConfig.getValueByKey("isShowAdmob") == "false")
                    {
                        available = false;
                    }
                    else
                    {
                        available = admob.Admob.Instance().isRewardedVideoReady();
                    }
                }
                // A video power-up with an ad ready is stored instead of applied; if
                // GameControl.openAdVideo is off, nothing more happens until showFairyViedoReward
                // is called.
                if (fairyPowerUp.movie && available)
                {
                    videoFairyPowerUp = fairyPowerUp;
                    chestPosition = position;
                    Debug.Log("播放广告："+fairyPowerUp.powerUpID.ToString());
                    if(GameControl.openAdVideo){
                        
                        UIManager.showUI("ui/messageBox/fairyPlayVideoUI");
                        GameObject obj = UIManager.getUI ("ui/messageBox/fairyPlayVideoUI");
                        if (obj != null) {
                            FairyPlayVideoUI fairyUI = obj.GetComponent<FairyPlayVideoUI> ();
                            if (fairyUI != null) {
                                // Type 0 is a plain prompt. Type 1 shows the gold bonus for
                                // FairyGoldMonster, and type 2 shows the magnitude for
                                // FairyDiamondPlus. playVideoFun is the callback that starts the
                                // ad.
                                int type = 0;
                                double value = 0;
                                if(fairyPowerUp.powerUpID == PowerUpID.FairyGoldMonster){
                                    type = 1;
                                    value = PowerUpManager.instance.GetFairyGoldBonus(fairyPowerUp);
                                }else if(fairyPowerUp.powerUpID == PowerUpID.FairyDiamondPlus){
                                    type = 2;
                                    value = fairyPowerUp.magnitude;
                                }
                                fairyUI.setData(type , value , playVideoFun);
                            }
                        }
                    }
                    
                }
                else
                {
                    
                    ActivateFairyPowerUp(fairyPowerUp,position);
                    
                }
           }
           
       }

       
   }

   void playVideoFun(){
       AdmobSdkHelper.current.adShowVideo ();
   }

   /// <summary>
   /// Applies the stored power-up once and clears it, so a repeated call does nothing.
   /// </summary>
   public void showFairyViedoReward()
   {
       if(videoFairyPowerUp != null)
       {
           ActivateFairyPowerUp(videoFairyPowerUp, chestPosition);
           videoFairyPowerUp = null;
       }
      
   }

    #region Properties
    /// <summary>
    /// Gets the shared instance.
    /// </summary>
    /// <value>The shared instance.</value>
    public static FairyManager instance
    {
        get {
            // Finds the object named "fairyManager" when no instance is set; returns null if there
            // is none.
            if (sharedInstance == null) {
                GameObject fm = GameObject.Find("fairyManager");
                if (fm != null) {
                    sharedInstance = fm.GetComponent<FairyManager>();
                }
            }
            return sharedInstance;
        }
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Creates and moves the fairy.
    /// </summary>
    void CreateAndMoveFairy(FairyType fairyType,bool randomDirection = true, bool directionRight = true)
    {
        // No fairy appears until the unlocked stage reaches firstStageToShowFairy.
        if (BattleManager.instance.unlockedStage >= GameServerVars.firstStageToShowFairy)
        {
            GameObject fairyGO = Instantiate(fairyPrefab) as GameObject;
            activeFairys++;
            if (FairyCreatedDelegate != null)
            {
                FairyCreatedDelegate(activeFairys);
            }
            if (fairyGO != null)
            {
                fairyGO.SetActive(true);
                Fairy fairy = fairyGO.GetComponent<Fairy>();
                if (fairy != null)
                {
                    // With randomDirection the right point is chosen about half the time;
                    // otherwise directionRight alone picks the side.
                    if ((randomDirection && UnityEngine.Random.value > 0.5) || (!randomDirection && directionRight)) {
                        fairyGO.transform.position = GameConst.rightPoint;
                    } else {
                        fairyGO.transform.position = GameConst.leftPoint;
                    }


                    StartCoroutine(fairy.MoveInFairy(fairyType));
                }
            }
        }
    }

	/// <summary>
	/// Builds one fairy at the chosen side's point, then starts itself again while the decremented
	/// counter stays above zero. A counter of 10 thus yields 10 fairies. Each nested StartCoroutine
	/// runs up to its first yield at once, so when nothing yields the whole chain is created in the
	/// same frame.
	/// </summary>
	public IEnumerator CreateBonusGoldFairy(int counter, float time, bool directionRight,FairyType fairyType,bool isBonusCash = false)
	{
		GameObject fairyGO = Instantiate(fairyPrefab) as GameObject;
		if (fairyGO == null) {
			yield return new WaitForSeconds(time);
		}

		fairyGO.SetActive (true);
		Fairy fairy = fairyGO.GetComponent<Fairy>();
		if (fairy == null) {
			yield return new WaitForSeconds(time);
		}	
		if (!directionRight) {
			fairyGO.transform.position = GameConst.leftPoint;
		} else {
			fairyGO.transform.position = GameConst.rightPoint;
		}


		if (--counter > 0)
		{
			StartCoroutine(CreateBonusGoldFairy(counter, time, directionRight,fairyType, isBonusCash));
		}



		if(isBonusCash)
		{
			// Bonus-cash fairies use moveInCenterRect with the values 300 and 100; the others use
			// MoveInFairy.
			StartCoroutine(fairy.moveInCenterRect( fairyType,300, 100));
		} else {

			StartCoroutine(fairy.MoveInFairy(fairyType));

		}



	}

    void CreateDoubleFairy()
    {
        // The two fairies enter from opposite sides, one Normal and one GoldDiamond.
        bool directionRight = UnityEngine.Random.value < 0.5;
        CreateAndMoveFairy(FairyType.Normal, false, directionRight);
        CreateAndMoveFairy(FairyType.GoldDiamond, false, !directionRight);
    }



    /// <summary>
    /// The goldFairy move manager.
    /// </summary>
    /// <returns>The enumerator.</returns>
    IEnumerator FairyMoveManager()
    {
        // Each pass starts the next pass after its wait, so the loop lasts as long as this
        // component. Until doubleFairyTime is set it holds DateTime's default minimum, so the
        // difference is far above a day and single fairies are sent.
        if (!_tapBattling)
        {
            TimeSpan daySpan = new TimeSpan(1,0,0,0);
            if(GameControl.GetCurrentUTCTime() - doubleFairyTime < daySpan)
			{
                CreateDoubleFairy();
			} else {
                CreateAndMoveFairy(FairyType.Normal);
			}
            yield return new WaitForSeconds(UnityEngine.Random.Range(GameServerVars.minFairySeconds, GameServerVars.maxFairySeconds));
        }
        else {
            yield return new WaitForSeconds(1);
        }
        StartCoroutine(FairyMoveManager());
    }
    #endregion


    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {

        // StartCoroutine runs the first pass of the loop up to its wait at once, before the saved
        // time below is read.
        StartCoroutine(FairyMoveManager());


        int time = GameSetManager.getDoubleFairyTime();
        // A stored value of zero or less means no double-fairy period was saved.
        if (time > 0)
        {
            DateTime _time = GameControl.ConvertIntDateTime(time);
            SetDoubleFairyTime(_time);
        }

    }

    /// <summary>
    /// Tests the fairy.
    /// </summary>
    public void TestFairy()
    {
        CreateAndMoveFairy(FairyType.Normal);
    }
    #region Delegates
    /// <summary>
    /// Handles the destroy fairy.
    /// </summary>
    public void HandleDestroyFairy()
    {
        // Listeners receive the count after the decrement.
        activeFairys--;
        if (FairyDestroyedDelegate != null)
        {
            FairyDestroyedDelegate(activeFairys);
        }
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the double fairy time.
    /// </summary>
    /// <value>The double fairy time.</value>
    public DateTime doubleFairyTime { get; private set; }

    /// <summary>
    /// Sets double fairy time.
    /// </summary>
    public void SetDoubleFairyTime()
    {
        // Starts the period at the current UTC time; FairyMoveManager treats it as active for one
        // day from here.
        SetDoubleFairyTime(GameControl.GetCurrentUTCTime());
    }

    /// <summary>
    /// Sets double fairy time.
    /// </summary>
    /// <param name="startTime">Start time.</param>
    public void SetDoubleFairyTime(DateTime startTime)
    {
        doubleFairyTime = startTime;
    }


    /// <summary>
    /// While true, FairyMoveManager spawns nothing and rechecks every second.
    /// </summary>
    bool _tapBattling = false;
    public void startTapBattle(){
        _tapBattling = true;
    }
    public void stopTapBattle(){
        _tapBattling = false;
    }
    #endregion
}
