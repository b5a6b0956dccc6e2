/*
 * Drives the tap-combo rage meter. Taps less than 0.3 s apart add 5 each to the bar, and the level
 * rises when the bar reaches the next level's total. Once taps stop, Update drains the bar every
 * frame, but only after all protection time is gone. Each level-up grants free protection seconds,
 * and diamonds buy more; subSafeTime runs each second through InvokeRepeating and spends free time
 * first, then bought time. When both the protection and the bar reach zero, the level falls to the
 * minimum, which is 3 with a month card and 0 otherwise.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using gameRes;

public class AngerManager : MonoBehaviour 
{

	#region 常量
	/**
	 * 最大怒气等级
	 */
	private int _maxLevel = 5;
	
	/**
	 * 购买一次可保持时间（单位：秒）
	 */
	private int _buySafeTimeOnce = 300;


	/**
	 * 购买升5级的消耗钻石
	 */
	public int costFiveLevelDiamond = 150;

    #endregion

    #region 变量

    /// <summary>
    /// 点击间隔
    /// </summary>
    private float _intervalTime = 0.3f;

    /// <summary>
    /// 最小怒气等级
    /// </summary>
    private int _minLevel;




    /**
     * 当前的怒气等级
     */
    private int _currentLevel;
	public int currentLevel
	{
		get
		{
			return _currentLevel;
		}
		set
		{
			_currentLevel = value;
		}
	}

	/**
	 * 当前怒气值
	 */
	private int _currentAnger;
	public int currentAnger
	{
		get{return _currentAnger;}
	}

	/**
	 * 总怒气值
	 */
	private int _totalAnger;
	public int totalAnger
	{
		get{return _totalAnger;}
	}

    /// <summary>
    /// 增加的怒气值
    /// </summary>
	private int _addAnger = 5;

	/**
	 * 下降的怒气值
	 */
	private int _subAnger;

	/// <summary>
	/// Fractional decay carried between frames.
	/// </summary>
	private float _subAngerRemainder = 0;

	/**
	 * 怒气值最大等级
	 */
	public int maxLevel
	{
		get{return _maxLevel;}
	}

	/**
	 * 免费保护时间
	 */
	private int _freeSafeTime;
	public int freeSafeTime
	{
		get{return _freeSafeTime;}
	}

    /// <summary>
    /// 购买的保护时间
    /// </summary>
	private int _buySafeTime;
	public int buySafeTime
	{
		get
		{
			// Bought time reads as 0 at the minimum level, but the stored value is kept.
			if(_currentLevel == _minLevel)
			{
				return 0;
			}

			return _buySafeTime;
		}
		set
		{
			_buySafeTime = value;
		}
	}

    /// <summary>
    /// 上一次点击的时间
    /// </summary>
	private float _lastTime = 0;
	/// <summary>
	/// 是否下降
	/// </summary>
	private bool _isSub = false;

	/**
	 * 记录一个保存时间
	 * */
	public int lastSaveTime {get;set;}


	/// <summary>
	/// 计时器是否在跑
	/// </summary>
	private bool _isTimeRunning = false;

	/// <summary>
	/// 是否更新显示
	/// </summary>
	public bool isUpdateBar { get;set;}


	/// <summary>
	/// 两人伤害值
	/// </summary>
	public ObscuredFloat damageValue{get;private set;}
	/// <summary>
	/// 金币倍数
	/// </summary>
	public ObscuredFloat goldValue{get;private set;}

	/// <summary>
	/// 保存时间
	/// </summary>
	private float _saveSafeTimeCount = 0;

    /// <summary>
    /// 减怒气暂停开关
    /// </summary>
    public bool isPause { get; set; }


	//连击的怒气qte触发
	public int qteCount = 0;

    //makeQTETrin时通知ControllerUI触发界面提示
    public System.Action<AngerInfo>  qteTriggerCallBack;
	//怒气背景特效回调
	public System.Action<int,int> backEffectCallBack;

	public System.Action<int> comboHitCallBack;

	/// <summary>
	/// This field is static, so the combo count is shared by all instances and survives the
	/// component being recreated.
	/// </summary>
	private static int comboHitNum = 0;

    #endregion
    #region 具体接口
    private static AngerManager sharedInstance = null;
    public static AngerManager instance
    {
        get
        {

            // If Awake has not run yet, this finds the scene object named angerManager; it returns
            // null when no such object is found.
            if (sharedInstance == null)
            {

                GameObject obj = GameObject.Find("angerManager");

                if (obj != null)
                {
                    sharedInstance = obj.GetComponent<AngerManager>();
                }

            }

            return sharedInstance;
        }
    }

    #endregion
    #region 生命周期
    void Awake()
	{

        isPause = false;

		sharedInstance = this;

		isUpdateBar = true;

		// _minLevel is still its default of 0 here; Start sets the real minimum after checking the
		// month card.
		_currentLevel = _minLevel;
        damageValue = 0;
        goldValue = 0;

		_buySafeTime = 0;

		updateInfo();
	}
	// Use this for initialization
	void Start () 
	{
		// 如果玩家在月卡状态, 则从3级开始显示
		if(ShopManager.isPayMonthCard())
		{
			_minLevel = 3;
		}
		else
		{
			_minLevel = 0;
		}
		_currentLevel = _minLevel;
		
		
		// Called before lastSaveTime and _buySafeTime are read below.
		GameSetManager.getAngerTime();
		

		// 计算出离上一次保存的时间差
		int currentTime = System.Convert.ToInt32(GameControl.ConvertDateTimeInt(GameControl.GetCurrentUTCTime()));
		
		// Seconds since the last save. If they exceed the bought time, the level resets to the
		// minimum; for example, 400 elapsed against 300 bought gives -100.
		int distTime = currentTime - lastSaveTime;
		
		// 判断是否过期
		if(_buySafeTime - distTime < 0)
		{
			_currentLevel = _minLevel;
		}
		
		updateInfo();

		// Starts the per-second countdown. CancelInvoke runs first so two repeating invocations
		// never overlap.
		if(!_isTimeRunning)
		{
			CancelInvoke("subSafeTime");
			InvokeRepeating("subSafeTime", 1, 1);
		}
	}

	void OnDestroy()
	{
        
    }


    void OnApplicationQuit()
    {
        GameSetManager.saveAngerTime();
    }
	
	// Update is called once per frame
	void Update () 
	{
        if (isPause)
        {
            return;
        }

		// 如果玩家在月卡状态, 则从3级开始显示
		if(ShopManager.isPayMonthCard())
		{
			_minLevel = 3;
		}
		else
		{
			_minLevel = 0;
		}


		// _minLevel can rise during play, for example when a month card becomes active, so the
		// level is clamped up every frame.
		if(_currentLevel < _minLevel)
		{
			_currentLevel = _minLevel;
		}

		float dist = Time.realtimeSinceStartup - _lastTime;

		// More than 0.3 s without a tap starts the drain.
		if(dist > _intervalTime)
		{
			_isSub = true;
		}

		
		if(_isSub)
		{
			subAnger();

			//隐藏combo界面
			UIManager.removeUI(UIPathDefine.COMBO_UI);
		}


		_saveSafeTimeCount += Time.deltaTime;

		// 每100 秒保存一次时间
		if(_saveSafeTimeCount >= 100)
		{
			// Subtracting 100 instead of zeroing keeps the overshoot, so saves stay on a
			// 100-second rhythm.
			_saveSafeTimeCount -= 100;
			GameSetManager.saveAngerTime();
		}

	}


	/// <summary>
	/// Runs once per second and stops itself at the minimum level or when bought time runs out.
	/// </summary>
	private void subSafeTime()
	{
		if(_currentLevel == _minLevel)
		{
			CancelInvoke("subSafeTime");

			_isTimeRunning = false;

			return;
		}

		// 如果计时器正在跑
		_isTimeRunning = true;

		
		// 先扣除免费保护时间
		if(_freeSafeTime > 0)
		{
			// While free time remains, bought time is left untouched.
			_freeSafeTime --;
			return;
		}
		else if(_freeSafeTime <= 0 && _buySafeTime > 0)
		{
			_buySafeTime --;
		}
		
		if(_buySafeTime <= 0)
		{
			_buySafeTime = 0;
			
			CancelInvoke("subSafeTime");
			_isTimeRunning = false;
			
		}
	}


	private void addAnger()
	{

		// At max level, taps add no anger. Once protection has run out, a tap resets the level to
		// the minimum and restarts the countdown.
		if(_currentLevel == _maxLevel)
		{
			if(getSafeTime(0) == 0)
			{
                _currentAnger = 0;
				_currentLevel = _minLevel;
				updateInfo();

				isUpdateBar = true;


				CancelInvoke("subSafeTime");
				InvokeRepeating("subSafeTime", 1, 1);


				//怒气背景特效回调
				if(backEffectCallBack != null)
				{
					backEffectCallBack(_maxLevel, _currentLevel);
				}
			}
			
			return;
		}

		// With _addAnger at 5 and a bar total of 100, the level rises on the 20th combo tap.
		_currentAnger += _addAnger;


		if(_currentAnger >= _totalAnger)
		{
			_currentLevel ++;

            EverydayTaskProxy everydayTaskProxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
            everydayTaskProxy.addProgress(EverydayTaskType.angleLv, _currentLevel);
            ActiveManager.instance.angerLv(_currentLevel);


            _currentAnger = 0;
			updateInfo();


			// 每次升级, 都会重新刷新保护时间
			if(_currentLevel > _minLevel)
			{
				// Each level-up replaces any remaining free time with the new level's lifeTime
				// instead of adding to it.
				AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
				
				_freeSafeTime = info.lifeTime;

				CancelInvoke("subSafeTime");
				InvokeRepeating("subSafeTime", 1, 1);
			}
			else
			{
				_freeSafeTime = 0;
			}

			if (_currentLevel == _maxLevel)
			{
				// Reaching max level activates skill 101 and sets its active time to 5.
				PlayerManager.instance.ActivateActiveSkill(101, false, true);
				SkillManager.instance.changeActiveSkillInfoActiveTime(101, 5);
			}

		}

	}

	private void subAnger()
	{
		// Above the minimum level, any remaining protection time freezes the drain.
		if(_currentLevel > _minLevel)
		{
			int index = getSafeTime(_currentLevel -1);
			if(index > 0)
			{
				return;
			}
		}

		// 怒气不是0时，减少怒气
		{
			// The fractional part is carried to later frames. Example: 60 fps gives deltaTime
			// 0.0167, so subValue 50 yields 0.83 per frame, which accumulates until a whole point.
			_subAngerRemainder += Time.deltaTime*_subAnger;
			int farSubNum = (int)_subAngerRemainder;
			_subAngerRemainder -= farSubNum;
			
			_currentAnger -= farSubNum;

			_currentAnger = Mathf.Max(_currentAnger, 0);

			// The remainder is cleared at zero, so leftover fractions do not carry into the next
			// fill.
			if(_currentAnger == 0)
			{
				_subAngerRemainder = 0;
			}


		}

		// 怒气为0后，并且没有保护时间，等级1级， 
		if(_currentAnger == 0)
		{

            // After one drop, isUpdateBar is false, so this block is skipped until it is set true
            // again by Awake, by the max-level reset in addAnger, or by code using the public
            // setter.
            if (isUpdateBar == false)
            {
                return;
            }

			int tempLevel = _currentLevel;

			int tempLevelTemp = tempLevel;


            if (_currentLevel == _maxLevel)
			{
				int index = getSafeTime(_currentLevel - 1);
				if(index == 0)
				{
					isUpdateBar = false;
					//当前等级剩余时间为0
					tempLevel = 0;

					
					_currentLevel = _minLevel;
					
					_currentAnger = 0;
					updateInfo();


					if(tempLevelTemp > tempLevel && backEffectCallBack != null)
					{
						backEffectCallBack(tempLevelTemp, tempLevel);
					}
				}
			}
			else 
			while(tempLevel > _minLevel)
			{
				// 如果 当前四级时间不为0
				// 则 当前怒气等级 = 当前安全等级-1

				int index = getSafeTime(tempLevel-1);
				// getSafeTime returns the same free-plus-bought total for every index. So when
				// that total is 0, tempLevel steps down to _minLevel and the check below applies
				// the drop.
				if(index == 0)
				{
					isUpdateBar = false;
					//当前等级剩余时间为0
					tempLevel --;
				}
				else
				{
					_currentLevel = tempLevel;
					
					_currentAnger = 0;
					updateInfo();

					if(tempLevelTemp > tempLevel && backEffectCallBack != null)
					{
						backEffectCallBack(tempLevelTemp, tempLevel);
					}

					break;

				}

			}
			
			if(tempLevel == _minLevel)
			{
				_currentLevel = _minLevel;
				
				_currentAnger = 0;
				updateInfo();
				
				if(tempLevelTemp > tempLevel && backEffectCallBack != null)
				{
					backEffectCallBack(tempLevelTemp, tempLevel);
				}
			}


		}
		
	}

	/// <summary>
	/// Sum of free and bought protection seconds. Unlike getCurrentSafeTime, it is counted even at
	/// the minimum level.
	/// </summary>
	private int getSafeTime(int index)
	{
		int sum = 0;
		
		sum += _freeSafeTime;

		sum += _buySafeTime;

		return sum;
	}



    public int getCurrentSafeTime()
    {
        if(_currentLevel == _minLevel)
        {
            return 0;
        }

        int sum = 0;

        sum += _freeSafeTime;

        sum += _buySafeTime;

        return sum;
    }

	private void updateInfo()
	{
		// At max level the bar shows full (1 of 1) and never drains.
		if(_currentLevel == _maxLevel)
		{
			_currentAnger = 1;
			_totalAnger = 1;
			_subAnger = 0;
		}
		else
		{
			// Bar size and drain rate come from the next level's config; for example, level 2
			// reads model 3.
			int nextLevel = _currentLevel+1;

			nextLevel = Mathf.Min(nextLevel, _maxLevel);

			AngerInfo info = GameConfig.getModel<AngerInfo>(nextLevel);
			
			_totalAnger = info.barTotalValue;
			_subAnger = info.subValue;
		}

		// Multipliers are 0 at the minimum level, so with a month card level 3 itself gives no
		// bonus. Higher levels use their own config.
		if(_currentLevel == _minLevel)
		{
			goldValue = 0;
			damageValue = 0;
		}
		else
		{
			AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);

			goldValue = info.goldValue;
			damageValue = info.damageValue;
		}

	}

	public void changeMapComboNotOff(bool b)
	{
		if(b)
		{
			isPause = true;
		}
		else
		{
			isPause = false;

			// Resetting the last tap time on resume keeps the paused period from counting as a tap
			// gap, so the drain waits another 0.3 s.
			_lastTime = Time.realtimeSinceStartup;
		}
	}

	public void startTapBattle()
	{
		isPause = true;
	}

	public void stopTapBattle()
	{
		isPause = false;
	}

    #endregion
	/// <summary>
	/// 玩家點畫面
	/// </summary>
	public void playerTap()
    {
		// 判断是否开启此功能
		if(!isOpen())
		{
			return;
		}

        if (isPause)
        {
            return;
        }
        float time = Time.realtimeSinceStartup;

        
        float dist = time - _lastTime;
        // _lastTime updates on every tap, so only consecutive quick taps build a combo.
        _lastTime = Time.realtimeSinceStartup;
        if (dist <= _intervalTime)
        {
            _isSub = false;

            addAnger();


			comboHitNum ++;
			
			//显示combo界面
			UIManager.showUI(UIPathDefine.COMBO_UI);
			
			if(comboHitCallBack != null)
			{
				comboHitCallBack(comboHitNum);
			}
        }
        else
        {
            _isSub = true;
			comboHitNum = 0;
        }

		if(_currentLevel > 0)
		{
			AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
			
			{
				// Random.Range with int bounds yields 0 to 99999. A tapRate of 0.05 gives a
				// threshold of 5000, which is a 5% QTE chance per tap.
				float randomValue = Random.Range (0, 100000);
				float criticalRate = info.tapRate * 100000;
				
				if (randomValue < criticalRate)
				{
					if(qteTriggerCallBack != null)
					{
						qteTriggerCallBack(info);
					}
					
				}
			}
		}


    }
	
	/// <summary>
	/// 触发qte
	/// </summary>
	public void newHelpTriggerQTE()
	{
		AngerInfo info = GameConfig.getModel<AngerInfo>(1);
		
		// Fires the QTE callback three times with level 1's config.
		for(int i=0; i<3; i++)
		{
			if(qteTriggerCallBack != null)
			{
				qteTriggerCallBack(info);
			}
		}
	}

    /// <summary>
    /// 龙怒点升5级
    /// </summary>
    public void newHelpLvUpFive()
    {
        // Jumps straight to max level and reports it like a normal level-up, then grants max
        // level's free time.
        _currentLevel = maxLevel;
        EverydayTaskProxy everydayTaskProxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
        everydayTaskProxy.addProgress(EverydayTaskType.angleLv, _currentLevel);
        ActiveManager.instance.angerLv(_currentLevel);

        updateInfo();
        AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
        _freeSafeTime = info.lifeTime;
        CancelInvoke("subSafeTime");
        InvokeRepeating("subSafeTime", 1, 1);
    }

    /// <summary>
    /// 龙怒点升1级
    /// </summary>
    public void newHelpLvUpOne()
    {
        _currentLevel = 1;
        updateInfo();
        AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
        _freeSafeTime = info.lifeTime;
        CancelInvoke("subSafeTime");
        InvokeRepeating("subSafeTime", 1, 1);
    }


    /**
     * 购买安全时间
     * */
    public void buySafeTimeFun()
	{
		if(_currentLevel == 0)
		{
			PromptTextEffect.ShowPrompt("怒气等级为0无法购买保护时间!");
			return;
		}
		
		AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
		
		// Without enough diamonds, the payment box opens instead.
		if(PlayerManager.instance.currentDataInfo.diamonds < info.costDiamondForLifeTime)
		{
            UIManager.showUI(UIPathDefine.payBoxUI);
            return;
		}

		// Adds 300 seconds locally before the purchase request is sent.
		_buySafeTime += _buySafeTimeOnce;


		AngerProxy proxy = NetManager.getProxyByName("angerProxy") as AngerProxy;
		proxy.sendBuyAngerTime(info.costDiamondForLifeTime,false);


		if(!_isTimeRunning)
		{
			CancelInvoke("subSafeTime");
			InvokeRepeating("subSafeTime", 1, 1);
		}

	}

	public void buySafeTimeCallBack()
	{
		// Starts the countdown only if it is not already running.
		if(!_isTimeRunning)
		{
			CancelInvoke("subSafeTime");
			InvokeRepeating("subSafeTime", 1, 1);
		}
	}


	public int getBuyPrice()
	{
		if(_currentLevel == 0)
		{
			return 0;
		}
		
		AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);
		
		return info.costDiamondForLifeTime;
	}

	/**
	 * 获得当前的怒气等级数值对象
	 * */
	public AngerInfo getAngerInfo()
	{
		if(_currentLevel == 0)
		{
			return null;
		}
		
		AngerInfo info = GameConfig.getModel<AngerInfo>(_currentLevel);

		return info;
	}

	/**
	 * 判断是否开启暴怒系统
	 * */
	public bool isOpen()
	{
		// The system opens once the player's highest stage reaches 3.
		if(BattleManager.instance.maxStage<3)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Applies time spent away, in seconds. Free time is spent first and then bought time; whatever
	/// remains drains the bar at the next level's subValue per second.
	/// </summary>
	public void appPauseTime(float time)
	{
		int wTime = (int)time;
		if(wTime > 0)
		{
			wTime -= _freeSafeTime;
			
			if(wTime > 0)
			{
				_freeSafeTime = 0;
				
				int buyTime;
				
				int temp = _currentLevel;
				// Example: 400 s away with 100 free and 250 bought leaves wTime at 50 and both
				// times at 0, and later iterations subtract nothing. At the minimum level this
				// loop does not run, so bought time is kept.
				while(temp > _minLevel)
				{
					--temp;
					
					buyTime = _buySafeTime;
					if(wTime > buyTime)
					{
						wTime -= buyTime;
						
						buyTime = 0;
						
						_buySafeTime = buyTime;
					}
					else
					{
						buyTime -= wTime;
						
						_buySafeTime = buyTime;
						
						wTime = 0;
						break;
					}
				}
			}
			else
			{
				// Free time covered the whole gap; for example, 100 free and 60 away leaves 40.
				_freeSafeTime = -wTime;
				wTime = 0;
			}
			
			// Zero makes the next Update see a long tap gap, so draining resumes at once.
			_lastTime=0;
			
			if(getSafeTime(0)==0 && wTime > 0)
			{
				if(_currentAnger > 0)
				{
					int index = _currentLevel+1;
					
					if(index > _maxLevel)
					{
						index = _maxLevel;
					}
					
					AngerInfo info = GameConfig.getModel<AngerInfo>(index);
					
					// For example, a subValue of 2 over 50 s removes 100 anger. The result is
					// clamped at 0, and reaching 0 drops the level to the minimum.
					int subAnger = info.subValue*wTime;
					
					_currentAnger = _currentAnger - subAnger;
					
					if(_currentAnger<0)
					{
						_currentAnger = 0;
					}
				}
				
				if(_currentAnger == 0)
				{
					_currentLevel = _minLevel;
				}
			}
		}
	}





}
