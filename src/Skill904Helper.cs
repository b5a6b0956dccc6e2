/*
 * Keeps this object in step with the current enemy. It is shown and scaled like the enemy sprite
 * while one exists, hidden when an enemy dies, shown again when the next one moves in, and
 * destroyed when the player cancels constant damage.
 */
using UnityEngine;

public class Skill904Helper : MonoBehaviour
{
    private void Awake()
    {
        BattleManager.enemyDeadDelegate += enemyDeadHandler;
        EnemyManager.enemyMoveHandler += enemySpawnedHandler;

        // PlayerManager.instance must already exist when this Awake runs.
        PlayerManager.instance.cancelDoConstantDamage += cancelDoConstantDamage;
    }

    private void OnDestroy()
    {
        BattleManager.enemyDeadDelegate -= enemyDeadHandler;
        EnemyManager.enemyMoveHandler -= enemySpawnedHandler;

        PlayerManager.instance.cancelDoConstantDamage -= cancelDoConstantDamage;
    }

    private void Start()
    {
        bool state = true;
        if (EnemyManager.instance.currentEnemySprite == null)
        {
            state = false;
        }

        // Handlers are subscribed in Awake, so an object deactivated here still gets the spawn
        // event that reactivates it.
        gameObject.SetActive(state);
        if (EnemyManager.instance.currentEnemySprite)
        {
            transform.localScale = EnemyManager.instance.currentEnemySprite.transform.localScale;
        }
    }

    private void enemyDeadHandler(EnemyDataInfo edInfo)
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 新的敌人出生移动到场景中.
    /// </summary>
    private void enemySpawnedHandler()
    {
        gameObject.SetActive(true);

        if (EnemyManager.instance.currentEnemySprite)
        {
            transform.localScale = EnemyManager.instance.currentEnemySprite.transform.localScale;
        }
    }

    private void cancelDoConstantDamage()
    {
        Destroy(gameObject);
    }
}
