/*
 * Runs one hero on the battlefield: its sprite, movement, automatic attacks, death and respawn,
 * and its skill-based stat bonuses. currentDataInfo must be assigned before Start, which loads the
 * sprite, collects unlocked non-global skills and restores a stored death. Update then either
 * moves the hero toward a moveTo target or counts the attack cooldown and attacks BattleManager's
 * current enemy, while a dead hero waits for its respawn time. Kill and respawn hide or show the
 * sprite, manage a separate dead-hero effect object and notify GameControl's delegates.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System;

[SelectionBase]
public class Hero : MonoBehaviour
{
    private GameObject _heroDeadObject = null;  
    protected HeroSprite heroSprite;    
    public int id;
    protected gameRes.HeroInfo _heroInfo;   
    protected HeroDataInfo _heroDataInfo;
    private Vector3 endPoint;
    private bool isRun = false;
    private Vector3 _dir = new Vector3(1, 1, 0);
    private float _speed = 1000;
    private float _timer = 0;
    protected Vector3 scale;
    public Vector3 startPoint;
    public Vector3 enemyAttackPoint;
    protected List<SkillDataInfo> unlockedSkills;
    public System.Action<Hero> runCompleteCallBack;

    /// <summary>
    /// Keyed by buff type; ThisHeroDamage skills are stored under AllDamage.
    /// </summary>
    protected Dictionary<BuffType, ObscuredDouble> heroStatBonuses = new Dictionary<BuffType, ObscuredDouble>();    // hero-specific stat bonuses from skills

    private bool _isStopAttack = false;
    public float moveTime = 0.5f;

    public bool isStopAttatk
    {
        get
        {
            return _isStopAttack;
        }
        set
        {
            _isStopAttack = value;
        }
    }

    private void Awake()
    {
        _dir = new Vector3(1, 1, 0);
        heroSprite = gameObject.GetComponent<HeroSprite>();
        
        if (heroSprite == null)
            heroSprite = gameObject.AddComponent<HeroSprite>();

        heroSprite.attackHandler += attackHandler;

        heroSprite.aniPlayComplete += aniPlayComplete;
        // Resets x and y scale to 1 and keeps this as the right-facing scale that later flips
        // mirror.
        scale = transform.localScale;
        scale.x = 1;
        scale.y = 1;
        transform.localScale = scale;
        
        transform.localPosition = startPoint;

        setPos();
    }

    protected virtual void setPos()
    {
    }

    private void OnDestroy()
    {
        heroSprite.attackHandler -= attackHandler;
        heroSprite.aniPlayComplete -= aniPlayComplete;

        if (_heroDeadObject != null)
        {
            Destroy(_heroDeadObject);
            _heroDeadObject = null;
        }
    }

    private void Start()
    {
        // Throws if currentDataInfo was not assigned before Start.
        _heroInfo = _heroDataInfo.info;

        heroSprite.id = id;

        heroSprite.loadData();
        heroSprite.play("stand", PlayWrapMode.Loop);

        // setup unlocked skills list
        unlockedSkills = new List<SkillDataInfo>();
        foreach (int skillId in _heroDataInfo.heroSkills)
        {
            SkillDataInfo skillInfo = SkillManager.instance.allSkillInfo[skillId];
            // Global skills are excluded here; only hero-local skills feed this hero's bonus
            // dictionary.
            if ((bool)skillInfo.isUnlocked && !(bool)skillInfo.isGlobal)
            {
                unlockedSkills.Add(skillInfo);
                RecalculateAddSkillBonuses(skillInfo);
            }
        }

        _timer = 0;
        ResetTimer(0);

        // A hero saved as dead is killed again with its stored respawn time to rebuild the dead
        // visuals.
        if (_heroDataInfo.isDead)
        {
            KillHero(_heroDataInfo.respawnTime);
        }
    }

    public void ResetHero()
    {
        _heroDataInfo.RespawnHero();
        heroSprite.enabled = true;
    }
    
    private void Update()
    {
        // Nothing moves, attacks or respawns while the session has expired or the game is offline.
        if (Global.sessionExpire)
            return;

        if (Global.offLine)
            return;

        if (isRun)
        {
            _dir = endPoint - gameObject.transform.localPosition;
            _dir.z = 0;

            if (Mathf.Abs(_dir.magnitude) <= _speed * Time.deltaTime)
            {
                isRun = false;

                gameObject.transform.localPosition = endPoint;

				heroSprite.play("stand", PlayWrapMode.Loop);
	            if( EnemyManager.instance.currentEnemySprite != null )
	            {
					// Faces left (negative x scale) when the enemy's move end point is at or left
					// of the hero, otherwise right.
					if( EnemyManager.instance.currentEnemySprite.moveEndPoint.x <= transform.localPosition.x )
					{
	                	transform.localScale = new Vector3(-scale.x, scale.y, scale.z);
	            	}
		            else
		            {
		                transform.localScale = new Vector3(scale.x, scale.y, scale.z);
		            }
				}
				else
				{
					transform.localScale = new Vector3(scale.x, scale.y, scale.z);
				}

                if (runCompleteCallBack != null)
                    runCompleteCallBack(this);
            }
            else
            {
                _dir.z = 0;
                gameObject.transform.localPosition += _dir.normalized * _speed * Time.deltaTime;
            }
        }
        else
        {
            if (_heroDataInfo.isDead == false)
            {
                // Cooldown countdown: when it reaches zero the hero attacks only if an enemy
                // exists and attacks are not stopped, yet the timer is reset either way.
                _timer -= Time.deltaTime;
                if (_timer <= 0)
                {
                    if (BattleManager.instance.currentEnemy != null && !_isStopAttack)
                    {
                        Attack();
                    }
                    ResetTimer(_timer);
                }
            }
            else
            {
                // Compares against the current UTC time, so this check repeats every frame until
                // the stored respawn time has passed.
                if (_heroDataInfo.respawnTime <= GameControl.GetCurrentUTCTime())
                {
                    RespawnHero();
                }
            }
        }
    }

    /// <summary>
    /// Kills hero with a random respawn time. Higher stage BG -> longer respawn time.
    /// </summary>
    public void KillHero()
    {
        // Random.Range(1, 5) gives 1 to 4; stage 70 adds ceil(20/10) = 2, giving 3 to 6; below
        // stage 50 the added term is zero or negative.
        int baseRespawnMinutes = UnityEngine.Random.Range(1, 5) + (int)System.Math.Ceiling(((int)BattleManager.instance.currentStage - 50) / 10.0);   // stages 50, 60, 70, 80, 90, 100
        // The value is scaled by 3600 and capped at 86400 seconds; 3 gives 10800 s.
        double baseRespawnSeconds = baseRespawnMinutes * 3600.0;  // 60 curse minutes per hour
        if (baseRespawnSeconds > 86400.0)
        {
            baseRespawnSeconds = 86400.0;
        }

        // apply hero respawn time bonuses
        double respawnAdjustment = baseRespawnSeconds * PlayerManager.instance.GetStatBonus(BuffType.ReviveTime);
        baseRespawnSeconds += respawnAdjustment;

        DateTime respawnTime = GameControl.GetCurrentUTCTime().AddSeconds(baseRespawnSeconds);
        KillHero(respawnTime);
    }

	/// <summary>
	/// Kills the hero.
	/// </summary>
	public void KillHero(DateTime respawnTime)
    {
        // Locked heroes are left untouched.
        if (_heroDataInfo.IsUnlocked())
        {
            // set the hero respawn time on hero data. this will be checked for during routine update
            _heroDataInfo.KillHero(respawnTime);
            // Disabling the sprite stops its updates, and child renderers are hidden separately so
            // the hero vanishes while staying in the scene.
            heroSprite.enabled = false;
            foreach (Renderer r in heroSprite.GetComponentsInChildren<Renderer>())
                r.enabled = false;

            // load dead hero effect object
            _heroDeadObject = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/heroDeadObject");

            // The dead object copies the hero's parent, position, scale and sort order so it
            // appears in the hero's place.
            _heroDeadObject.transform.SetParent(transform.parent);
            _heroDeadObject.transform.localPosition = transform.localPosition;
            _heroDeadObject.GetComponent<EffectSprite>().sortingOrder = heroSprite.sortingOrder;
            _heroDeadObject.transform.localScale = transform.localScale;

            // startPoint is local to the parent, so it is converted to world space for the tween
            // target.
            iTween.MoveTo(_heroDeadObject, _heroDeadObject.transform.parent.TransformPoint(startPoint), 1);

            if (GameControl.HeroDeathDelegate != null)
                GameControl.HeroDeathDelegate(_heroDataInfo);
        }
    }
    /// <summary>
    /// Hero升级
    /// </summary>
    /// <param name="count"></param>
	public void lvUpEffect( int count )
	{
		GameObject obj = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/lvUpHeroEffect");
		EffectSprite effectSprite = obj.GetComponent<EffectSprite>();
        // Set right after instantiation, before the effect's Start runs on a later frame, so the
        // first play already uses these values; Once mode lets the play count run down.
        effectSprite.playCount = count;
        effectSprite.pwm = PlayWrapMode.Once;
		obj.transform.SetParent(gameObject.transform);
		obj.transform.localPosition = Vector3.zero;
	}

    public void setSortingOrder()
    {
        if (_heroDeadObject != null)
        {
            // Keeps the dead effect drawn at the hero's current sorting order.
            _heroDeadObject.GetComponent<EffectSprite>().sortingOrder = heroSprite.sortingOrder;
        }
    }

    protected virtual void ResetTimer(double currentTimer)
    {
        // The base ignores the passed leftover time and restarts from the full current cooldown.
        _timer = (float)(double)_heroDataInfo.currentCoolDown;
    }

    #region skill changes

    protected virtual void RecalculateAddSkillBonuses(SkillDataInfo skillInfo)
    {
        if( skillInfo.buffType == BuffType.ThisHeroDamage ) 
        {
            AddLocalStatBonus(BuffType.AllDamage, skillInfo.GetMagnitude());  // hero skills use the all damage buff to calc final
        }
    }

    public virtual void AddLocalStatBonus(BuffType bonusType, double magnitude)
    {
        // Missing keys start at zero: skills of 0.25 and 0.5 give 0.75, and removing the first
        // leaves 0.5.
        if (!heroStatBonuses.ContainsKey(bonusType))
        {
            heroStatBonuses[bonusType] = 0.0;
        }

        // apply bonus to local dictionary
        ObscuredDouble currentVal = heroStatBonuses[bonusType];
        heroStatBonuses[bonusType] = currentVal + magnitude;
    }

    public virtual void HandleUnlockSkill(SkillDataInfo skill)
    {
        // Uses the same filter as Start; passing a skill already in the list would add its bonus a
        // second time.
        if( skill.isUnlocked && !skill.isGlobal )
        {
            unlockedSkills.Add(skill);
            RecalculateAddSkillBonuses(skill);
            CheckForImmediateSkillApplication(skill);
        }
    }

    public virtual void CheckForImmediateSkillApplication(SkillDataInfo skill)
    {
    }

    public virtual void HandleRemoveSkill(SkillDataInfo skill)
    {
        // A skill not in the list changes nothing, so its bonus is never subtracted twice.
        if (unlockedSkills.Contains(skill))
        {
            unlockedSkills.Remove(skill);
            RecalculateRemoveSkillBonuses(skill);
        }
    }

    protected virtual void RecalculateRemoveSkillBonuses(SkillDataInfo skillDataInfo)
    {
        if (skillDataInfo.buffType == BuffType.ThisHeroDamage)
        {
            RemoveLocalStatBonus(BuffType.AllDamage, skillDataInfo.GetMagnitude());
        }
    }

    public virtual void RemoveLocalStatBonus(BuffType bonusType, double magnitude)
    {
        // Removing from a type that was never added does nothing instead of creating a negative
        // entry.
        if (!heroStatBonuses.ContainsKey(bonusType))
            return;

        ObscuredDouble currentVal = heroStatBonuses[bonusType];
        heroStatBonuses[bonusType] = currentVal - magnitude;

    }

    #endregion

    public void RespawnHero()
    {
        if (_heroDataInfo.IsUnlocked())
        {
            _heroDataInfo.RespawnHero();
            heroSprite.enabled = true;
            foreach (Renderer r in heroSprite.GetComponentsInChildren<Renderer>())
                r.enabled = true;

            if (_heroDeadObject)
            {
                Destroy(_heroDeadObject);
                _heroDeadObject = null;
            }

            if (GameControl.HeroRespawnDelegate != null)
                GameControl.HeroRespawnDelegate(_heroDataInfo);
        }
    }

    public void moveTo(Vector3 point, float time = 0)
    {
        isRun = false;

        endPoint = point;

        float distance = Vector3.Distance(endPoint, transform.localPosition);

        // A time of 0 uses moveTime: 400 units with the default 0.5 s gives 800 units per second.
        if (time == 0)
        {
            _speed = distance / moveTime;
        }
        else
        {
            _speed = distance / time;
        }
        
        heroSprite.play("run", PlayWrapMode.Loop);

        isRun = true;
    }
	
	// 动画播放过程中，回调
	// 比如角色攻击后回复stand
    protected virtual void attackHandler(string type)
    {
    }

	/// <summary>
	/// 某个动作播放结束后自动处理方法
	/// </summary>
	/// <param name="type">动作类型</param>
    protected virtual void aniPlayComplete(string type)
    {
        switch(type)
        {
            // After an attack animation the hero returns to the looping stand pose.
            case "attack":
                heroSprite.play("stand", PlayWrapMode.Loop);
                break;
        }
    }

    protected virtual void Attack()
    {
        double damage = (double)_heroDataInfo.currentDamage;
        BattleManager.instance.damageCurrentEnemy(damage, false, false);
    }

    public virtual void HandleLevelUp()
    {
        currentDataInfo.UpdateHeroStats(true);
    }
    
    public HeroDataInfo currentDataInfo
    {
        get
        {
            return _heroDataInfo;
        }

        set
        {
            _heroDataInfo = value;
        }
    }

    public GameObject getHeroDeadObject()
    {
        return _heroDeadObject;
    }
}
