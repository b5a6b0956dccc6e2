/*
 * Drives a tappable fairy that either circles across the screen or hovers in a small rectangle,
 * then drops a reward and flies off. MoveInFairy or moveInCenterRect sets the type and enables
 * touching. A touch within 150 screen pixels, or a timer, calls FairyButtonPressedHandler, which
 * clears canTouch so the reward runs once. DropChest opens the fairy, spawns power-ups by type and
 * starts MoveOutFairy, which tweens the fairy off the top and destroys it; OnDestroy unsubscribes
 * from touches and informs FairyManager.
 */
using UnityEngine;
using System.Collections;
using System;

public class Fairy : MonoBehaviour
{
    public FairySprite fairyLWF = null;
    float angle = 0;
    private float timefactor = 1.0f;
    float yFactor = 150;
    float xFactor = 0;
    bool canTouch = false;    
    public Transform fairyChestPosition;
    private float enterFairyTime = 1.5f;
    private float removeFairyTime = 20;
    private float bonusGoldRemoveFairyTime = 5;
    private float groundY = -0.6f;
    private bool fairyCircling = false;
    FairyType fairyType;
    private bool isStopMoveCenter = false;

    private void FairyButtonPressedHandler()
    {
        if (canTouch)
        {
            // Cleared first so a second touch or the timed auto-press cannot drop a second reward.
            canTouch = false;
            createBox();
        }
    }

    private void createBox()
    {
        // Only these two types count toward the fairy trophy and daily task progress.
        if (fairyType == FairyType.GoldDiamond || fairyType == FairyType.MakeItRain)
        {
            TrophyManager.instance.AddToTrophy(TrophyType.FairyCount, 1);
            EverydayTaskProxy proxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
            proxy.addProgress(EverydayTaskType.fairyBox, 1);
        }

        StartCoroutine(DropChest());
    }

    IEnumerator DropChest()
    {
        // Stops the circling path in FixedUpdate so it no longer overrides the tween to the
        // center.
        fairyCircling = false;

        if (isStopMoveCenter)
        {
            //不移动
        }
        else
        {
            // toward to screen center
            iTween.MoveTo(gameObject, new Vector3(0, groundY, transform.position.z), 1);

            // Forces a positive x scale so the fairy faces its default direction while dropping.
            Vector3 s = gameObject.transform.localScale;
            s.x = Mathf.Abs(s.x);
            gameObject.transform.localScale = s;
            yield return new WaitForSeconds(1f);
        }
        fairyLWF.play("open", PlayWrapMode.Once);

        yield return new WaitForSeconds(0.2f);

        // MakeItRain gets only the bonus cash below; MakeItRainParty adds the party cash, and
        // every other type also rolls a random fairy power-up, flagged when it is GoldDiamond.
        if (fairyType != FairyType.MakeItRain)
        {
            if (fairyType == FairyType.MakeItRainParty)
            {
                PowerUpManager.instance.AddBonusCashGoldParty(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up);
            }
            else
            {
                bool goldDiamonFairy = (fairyType == FairyType.GoldDiamond);
                FairyManager.instance.ActivateRandomFairyPowerUp(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up, goldDiamonFairy);
            }
        }

        PowerUpManager.instance.AddBonusCashGold(new Vector3(transform.position.x, -0.7f, transform.position.z) + 2 * Vector3.up);

        yield return new WaitForSeconds(1.5f);
        StartCoroutine(MoveOutFairy());
    }

    protected virtual void FixedUpdate()
    {
        if (!canTouch)
            return;
        if (fairyCircling)
        {

            Vector3 oldPos = gameObject.transform.localPosition;
            angle += Time.deltaTime * timefactor;

            // Ellipse around the origin: x swings by xFactor (plus or minus 900) and y by yFactor
            // (100 to 200), so the fairy sweeps across the screen.
            gameObject.transform.localPosition = new Vector3(Mathf.Sin(angle) * xFactor, Mathf.Cos(angle) * yFactor, 0);

            float dx = gameObject.transform.localPosition.x - oldPos.x;

            Vector3 s = gameObject.transform.localScale;
            // Mirrors the sprite to face its horizontal direction of travel this step.
            if (dx >= 0)
                s.x = Mathf.Abs(s.x);
            else
                s.x = -Mathf.Abs(s.x);

            gameObject.transform.localScale = s;
            if (fairyType != FairyType.MakeItRain && fairyType != FairyType.MakeItRainParty)
            {
                if (BattleManager.instance != null)
                {
                    // Ordinary fairies remove themselves before the configured first fairy stage;
                    // the two MakeItRain types ignore this.
                    if (BattleManager.instance.currentStage < GameServerVars.firstStageToShowFairy)
                        Destroy(gameObject);
                }
            }
        }
    }
    public IEnumerator moveInCenterRect(FairyType fairyType, int x, int y)
    {
        this.fairyType = fairyType;

        isStopMoveCenter = true;

        fairyCircling = false;

        // Integer Random.Range excludes its upper bound, so x lands in -x to x-1 and the y jitter
        // in -10 to 9.
        int xx = UnityEngine.Random.Range(-x, x);

        int yy = UnityEngine.Random.Range(-10, 10);

        iTween.MoveTo(gameObject, new Vector3(xx, y + yy, transform.position.z), 0.5f);
        yield return new WaitForSeconds(0.5f);
        canTouch = true;

        yield return new WaitForSeconds(5);
        // Presses automatically after five seconds; does nothing if the player already tapped,
        // since canTouch is then false.
        FairyButtonPressedHandler();
    }
    public IEnumerator MoveInFairy(FairyType fairyType)
    {
        this.fairyType = fairyType;
        angle = 1;

        float xFactorTmp = UnityEngine.Random.Range(0, 1f);

        yFactor = UnityEngine.Random.Range(100f, 200f);

        Vector3 startPosition;

        // Enters from the side the object already sits on.
        if (gameObject.transform.localPosition.x < 0)
        {
            startPosition = new Vector3(-900f, yFactor, 0);
            xFactor = -900f;
        }
        else
        {
            startPosition = new Vector3(900f, yFactor, 0);
            xFactor = 900f;
        }

        gameObject.transform.localPosition = startPosition;

        canTouch = true;

        // Leaves after 21.5 s (20 + 1.5) if still circling, that is, if nobody tapped.
        StartCoroutine(StopCircling(removeFairyTime + enterFairyTime));

        yield return new WaitForEndOfFrame();
        fairyCircling = true;
    }
    private IEnumerator MoveOutFairy()
    {
        fairyCircling = false;

        // to out of screen
        iTween.MoveTo(gameObject, new Vector3(0, 1000, 0), enterFairyTime);

        yield return new WaitForSeconds(enterFairyTime);
        
        Destroy(gameObject);
    }
    private IEnumerator MoveOutFairyBonus()
    {
        yield return new WaitForSeconds(bonusGoldRemoveFairyTime + enterFairyTime);
        fairyCircling = false;
        canTouch = false;

        if (fairyLWF != null)
        {
            fairyLWF.play("stand", PlayWrapMode.Loop);
        }

        // to out of screen
        iTween.MoveTo(gameObject, new Vector3(0, 1000, 0), enterFairyTime);

        yield return new WaitForSeconds(enterFairyTime);

        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        TouchManager.touchBeginEvent -= touchHandler;
        FairyManager.instance.HandleDestroyFairy();
    }

    // Use this for initialization
    void Start()
    {
        fairyLWF.loadData();
        fairyLWF.play("stand", PlayWrapMode.Loop);
        fairyLWF.sortingOrder = 10000;

        TouchManager.touchBeginEvent += touchHandler;
    }

    private void touchHandler(int touchIndex, Vector3 position)
    {
        Vector3 point = Camera.main.WorldToScreenPoint(transform.position);

        point.z = 0;

        position.z = 0;

        // Compares screen positions with z zeroed, so 150 is a pixel radius around the fairy.
        point = position - point;

        if (point.magnitude < 150)
        {
            FairyButtonPressedHandler();
        }
    }

    IEnumerator StopCircling(float circleTime)
    {
        yield return new WaitForSeconds(circleTime);
        if (fairyCircling)
        {
            
            StartCoroutine(MoveOutFairy());
        }
    }
}
