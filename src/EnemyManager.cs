/*
 * Keeps one on-screen enemy sprite in step with battle events. Awake registers handlers on
 * BattleManager's damaged, dead and spawned delegates and loads the enemy and half-HP effect
 * templates, which later clones copy. On a spawn, the previous sprite is removed and a new one is
 * built with a stage-dependent scale and placed; then the spawn particle effect and the static
 * enemyMoveHandler fire. On a death, the death effect plays at the sprite and the sprite is
 * removed. Hit sounds are throttled by a random cooldown, and playHalfMonsterHP runs a timed
 * flash, shake and damage sequence.
 */
using UnityEngine;
using System.Collections;

public class EnemyManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; while it is null the instance getter falls back to a
    /// scene lookup.
    /// </summary>
    private static EnemyManager sharedInstance = null;

    /// <summary>
    /// True while the cooldown coroutine is waiting; playHitSound plays nothing then.
    /// </summary>
    private bool soundCooldown = false;
    /// <summary>
    /// Replaced by a random 0.5 to 2 second wait each time the cooldown starts.
    /// </summary>
    private float soundCooldownTime = 0.5f;

    /// <summary>
    /// Particle effects created on first use by the death and spawn handlers, then moved and
    /// replayed on later events.
    /// </summary>
    private ParticleSystem _bossDeadEffect;
    private ParticleSystem _enemySpawnedEffect;

    public EnemySprite currentEnemySprite { get; private set; }

    /// <summary>
    /// Parallel tables for getEnemyScale: _stageScale holds ascending stage limits, and the same
    /// index in _enemyScale or _bossScale gives the scale for stages up to that limit.
    /// </summary>
    int[] _stageScale;
    float[] _enemyScale;
    float[] _bossScale;

    /// <summary>
    /// Set by the spawn handler and consumed once by enemyMoveComplete to fire the spawn effect.
    /// </summary>
    bool _playSpawned;

    public static System.Action enemyMoveHandler;

    #region Unity methods

    void Awake()
    {
        sharedInstance = this;

        _stageScale = new int[]{ 80, 250, 500, 1200 };
        _enemyScale = new float[]{ 0.7f, 0.8f, 0.85f, 0.9f };
        _bossScale = new float[]{ 0.8f, 0.85f, 0.9f, 1.0f };

        // Paired with the removals in OnDestroy; the delegates are static, so a handler left
        // attached would still be called after this object is gone.
        BattleManager.enemyDamagedDelegate += enemyDamagedHandler;
        BattleManager.enemyDeadDelegate += enemyDeadHandler;
        BattleManager.enemySpawnedDelegate += enemySpawnedHandler;

        // The template stays inactive and is only cloned; its local position is saved in selfPost
        // so effects can be placed where the enemy stands.
        enemyTemp = ResLoader.loadGameRes<GameObject>("ani/monster/enemy");
        selfPost = enemyTemp.transform.localPosition;
        enemyTemp.gameObject.SetActive(false);

        halfMonsterHpTemp = ResLoader.loadGameRes<GameObject>("ani/effect/sceneEffect/halfMonsterHPEffect");
        halfMonsterHpTemp.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        sharedInstance = null;

        BattleManager.enemyDamagedDelegate -= enemyDamagedHandler;
        BattleManager.enemyDeadDelegate -= enemyDeadHandler;
        BattleManager.enemySpawnedDelegate -= enemySpawnedHandler;
    }

    #endregion

	#region public methods


	public void playHalfMonsterHP()
	{
		// Started by name, so StopCoroutine with the same name can stop it.
		StartCoroutine ("halfMonsterHPEffect");
	}

	/// <summary>
	/// Shows a blink UI for 0.21 seconds, then spawns the half-HP effect at selfPost shifted by the
	/// effect's offsets and shakes the camera. After 0.2 seconds more it plays the hit animation
	/// and deals the doom damage; if no enemy exists by then, the power-up goes back into the
	/// inventory instead. The effect clone is destroyed at the end.
	/// </summary>
	IEnumerator halfMonsterHPEffect()
	{
		UIManager.showUI ("ui/bossEffect/bossKillHeroBlinkUI");
		yield return new WaitForSeconds(0.21f);
		UIManager.removeUI ("ui/bossEffect/bossKillHeroBlinkUI");
		GameObject obj = Instantiate (halfMonsterHpTemp) as GameObject;
		// Passing false keeps the clone's local values, so the localPosition set below is in the
		// same space as selfPost.
		obj.transform.SetParent (enemyTemp.transform.parent, false);
		EffectSprite es = obj.GetComponent<EffectSprite> ();
		obj.transform.localScale = Vector3.one;
		Vector3 v = selfPost;
		v.x += es.offsetX;
		v.y += es.offsetY;
		obj.SetActive (true);
		obj.transform.localPosition = v;

		CameraShake.instance.shake ();
		yield return new WaitForSeconds(0.2f);
		if (instance.currentEnemySprite != null) {

			instance.currentEnemySprite.play ("hit", PlayWrapMode.Once);
		}

		if (BattleManager.instance.currentEnemy != null) {

			double doomDamage = PowerUpManager.instance.GetDoomDamage();
			BattleManager.instance.damageCurrentEnemy
			(doomDamage,
				isByPlayer: true,
				showDamage: true,
				damageTextPosition: PlayerManager.instance.GetDamageSpawnPos(),
				damageTextSize: 0f,
				shouldFlinch: true);	
		} else {
			PowerUpManager.instance.AddPowerUpToInventory (PowerUpID.HalfMonsterHP, 1);
		}


		Destroy (obj);
	}

    /// <summary>
    /// Returns the scale for the first stage limit the current stage does not exceed; type 1 reads
    /// the enemy table and any other value the boss table. Example: stage 300 passes 80 and 250 and
    /// stops at 500, giving 0.85 for an enemy or 0.9 for a boss. Above 1200 no entry matches and
    /// the result is 1.
    /// </summary>
    public float getEnemyScale(int type = 1)
    {
        for(int i = 0; i < _stageScale.Length;i++)
        {
            if(BattleManager.instance.currentStage <= _stageScale[i])
            {
                if(type == 1)
                    return _enemyScale[i];
                else
                    return _bossScale[i];
            }
        }
        return 1;
    }

    #endregion

    #region Private methods

    void playHitSound()
    {
        if (!soundCooldown)
        {
            SoundManager.instance.PlaySound(SoundEnum.enemyHit);
            // StartCoroutine runs the handler up to its first yield at once, so the flag is
            // already set before this method returns.
            StartCoroutine("soundCooldownHandler");
        }
    }

    IEnumerator soundCooldownHandler()
    {
        soundCooldown = true;
        soundCooldownTime = Random.Range(0.5f, 2f);
        yield return new WaitForSeconds(soundCooldownTime);
        soundCooldown = false;
    }

    /// <summary>
    /// Dungeon enemies are destroyed and unused assets unloaded. Other types are deactivated first,
    /// which hides them at once, because Destroy only takes effect at the end of the frame.
    /// </summary>
    void hideCurrentEnemySprite()
    {
        if (currentEnemySprite != null)
        {
            if(currentEnemySprite.type == EnemyType.Dungeon)
            {
                Destroy(currentEnemySprite.gameObject);
                Resources.UnloadUnusedAssets();
            }
            else
            {
                currentEnemySprite.gameObject.SetActive(false);
                Destroy(currentEnemySprite.gameObject);
            }
            currentEnemySprite = null;
        }
    }

    /// <summary>
    /// Clones the inactive template and makes sure it has an EnemySprite. It sets the id from
    /// BattleManager's current enemy so loadData loads that enemy, then starts the looping stand
    /// animation. Bosses are scaled with getEnemyScale(2) and others with the default type 1; z
    /// scale stays 1.
    /// </summary>
    void randomCreateEnemySprite()
    {
        int index = BattleManager.instance.currentEnemy.id;

        GameObject obj = Instantiate(enemyTemp) as GameObject;
        obj.SetActive(true);
        currentEnemySprite = obj.GetComponent<EnemySprite>();
        if (currentEnemySprite == null)
        {
            currentEnemySprite = obj.AddComponent<EnemySprite>();
        }

        currentEnemySprite.id = index;
        currentEnemySprite.loadData();
        
        currentEnemySprite.play("stand", PlayWrapMode.Loop);

        if (BattleManager.instance.currentEnemy.type != EnemyType.Boss)
        {
            float scale = getEnemyScale();
            obj.transform.localScale = new Vector3(scale, scale, 1f);
        }
        else
        {
            float scale = getEnemyScale(2);
            obj.transform.localScale = new Vector3(scale, scale, 1f);
        }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Only flinching damage asks for a hit sound, and that request is still subject to the
    /// cooldown.
    /// </summary>
    void enemyDamagedHandler(EnemyDataInfo edInfo)
    {
        if (edInfo.ShouldFlinch)
            playHitSound();
    }

    void moveMapStartHandler()
    {
        if (currentEnemySprite == null)
            return;

        Vector3 pos = currentEnemySprite.transform.position;
        pos.y += 100;


        if (_bossDeadEffect)
        {
        }

    }

    /// <summary>
    /// The first death loads the effect and places it at the sprite; later deaths move the existing
    /// effect there and restart it. This needs the sprite, so it runs before hideCurrentEnemySprite
    /// removes it.
    /// </summary>
    void enemyDeadHandler(EnemyDataInfo edInfo)
    {

        if (_bossDeadEffect == null)
        {
            GameObject effect = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/enemyDead");
            effect.transform.SetParent(currentEnemySprite.transform.parent , false);
            Vector3 targetPos = currentEnemySprite.transform.position;
			effect.transform.position = targetPos;
            _bossDeadEffect = effect.GetComponent<ParticleSystem>();
        }
        else
        {
            Vector3 targetPos = currentEnemySprite.transform.position;
            _bossDeadEffect.transform.position = targetPos;
            _bossDeadEffect.Play(true);
        }

        hideCurrentEnemySprite();
        SoundManager.instance.PlaySound(SoundEnum.enemyDead);
    }


    /// <summary>
    /// The coin spawn point is read before the sprite moves to moveEndPoint: x is set to 0 and y
    /// raised by half the sprite height. Example: a sprite at y 200 with height 300 gives a coin
    /// point at y 350.
    /// </summary>
    void enemySpawnedHandler(EnemyDataInfo edInfo)
    {
        hideCurrentEnemySprite();
        randomCreateEnemySprite();
        Vector3 pos = currentEnemySprite.transform.position;
        pos.x = 0; //center of screen
        pos.y += instance.currentEnemySprite.height / 2 ;
        GameConst.coinSpawnPoint = pos;
        currentEnemySprite.transform.localPosition = currentEnemySprite.moveEndPoint;
        // Setting this right before enemyMoveComplete makes that call play the spawn effect once.
        _playSpawned = true;
        currentEnemySprite.gameObject.SetActive(true);
			
		enemyMoveComplete();
     
    }

    /// <summary>
    /// Same pattern as the death effect: load and place on first use, otherwise move and replay.
    /// </summary>
    void createEnemySpawnedEffect()
    {
        if (_enemySpawnedEffect == null)
        {
            GameObject effect = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/enemySpawned");
            effect.transform.SetParent(currentEnemySprite.transform.parent , false);
            Vector3 targetPos = currentEnemySprite.transform.position;
			effect.transform.position = targetPos;
            _enemySpawnedEffect = effect.GetComponent<ParticleSystem>();
        }
        else
        {
            Vector3 targetPos = currentEnemySprite.transform.position;
            _enemySpawnedEffect.transform.position = targetPos;
            _enemySpawnedEffect.Play(true);
        }
    }

    void enemyMoveComplete()
    {
       
        if (_playSpawned)
        {
            // Cleared before the effect plays, so a later call without a new spawn does not replay
            // it.
            _playSpawned = false;
            createEnemySpawnedEffect();
        }

        if (enemyMoveHandler != null)
            enemyMoveHandler();
    }
    #endregion
    #region Static properties

    /// <summary>
    /// Finds the object named "enemyManager" when no instance is set; returns null if there is
    /// none.
    /// </summary>
    public static EnemyManager instance
    {
        get
        {
            if (sharedInstance == null)
            {
                GameObject em = GameObject.Find("enemyManager");
                if (em != null)
                {
                    sharedInstance = em.GetComponent<EnemyManager>();
                }
            }
            return sharedInstance;
        }
    }

	/// <summary>
	/// Templates loaded in Awake and cloned for each enemy and each half-HP effect.
	/// </summary>
	GameObject enemyTemp = null;

	GameObject halfMonsterHpTemp = null;


    /// <summary>
    /// The enemy template's local position, read in Awake and used as the base for placing the
    /// half-HP effect.
    /// </summary>
    Vector3 selfPost;
    #endregion


}
