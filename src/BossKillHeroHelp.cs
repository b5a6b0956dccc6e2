/*
 * Plays a boss attack on a hero when BattleManager raises its kill-hero event, to which this
 * component is subscribed from Awake to OnDestroy. Each event stores the handler and starts a
 * coroutine that hides the map, shows a blink UI, plays a stand effect at the boss and then a hit
 * effect at the hero, 0.3 seconds each. Only then does it call the handler and show the map again.
 */
using UnityEngine;
using System.Collections;

public class BossKillHeroHelp : MonoBehaviour
{
    private Hero hero;

    /// <summary>
    /// Overwritten by every event, so two overlapping runs both call the newer handler.
    /// </summary>
    private System.Action<Hero> killHeroCallBack;

    private void Awake()
    {
        BattleManager.startKillHeroCallBack += startKillHero;
    }

    private void OnDestroy()
    {
        BattleManager.startKillHeroCallBack -= startKillHero;
    }

    private void startKillHero(Hero hero,System.Action<Hero> handler)
    {
        hero = hero;
        killHeroCallBack = handler;
       
        StartCoroutine(startEffect(hero));
    }

    IEnumerator startEffect(Hero hero)
    {
        
        MapManager.instance.showOrHideMap(false);

        EnemyData ed = null;
        // If no entry matches the current enemy id, ed is left as the last entry checked.
        for (int i = 0; i < GameConfig.mapData.enemylist.Count; i++)
        {
           ed = GameConfig.mapData.enemylist[i];
           if (ed.id == BattleManager.instance.currentEnemy.id)
           {
                break;
           }
        }

        UIManager.showUI("ui/bossEffect/bossKillHeroBlinkUI");

        Vector3 scale = EnemyManager.instance.currentEnemySprite.transform.localScale;

        GameObject obj = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/bossKillHeroEffectStand");
        obj.transform.SetParent(EnemyManager.instance.currentEnemySprite.transform.parent);
        Vector3 v = EnemyManager.instance.currentEnemySprite.transform.localPosition;       
        // The skill offset is scaled by the sprite's scale: position (1, 2), offset (0.5, 1) and
        // scale (2, 2) give (2, 4).
        v.x += ed.skillOffset.x*scale.x;
        v.y += ed.skillOffset.y*scale.y;

        obj.transform.localPosition = v;
        obj.transform.localScale = scale;

        yield return new WaitForSeconds(0.3f); 

        Destroy(obj);

        GameObject heroObject = HeroManager.instance.data[hero.id];

        obj = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/bossKillHeroEffectHit");
        obj.transform.SetParent(heroObject.transform.parent);

        v = heroObject.transform.localPosition;
        obj.transform.localPosition = v;
        obj.transform.localScale = scale;
        
        yield return new WaitForSeconds(0.3f);

        Destroy(obj);

        UIManager.removeUI("ui/bossEffect/bossKillHeroBlinkUI");


        if(killHeroCallBack!=null)
        {
            killHeroCallBack(hero);
        }

        MapManager.instance.showOrHideMap(true);
    }

   
}
