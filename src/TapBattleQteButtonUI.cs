/*
 * Handles a single timed QTE button. setData gives it a lifetime, after which it destroys itself
 * unless it is pressed. The first press deals the player's current damage to the enemy, plays hit
 * and attack animations, shakes the camera and grants QTE gold. The press then cancels the timeout
 * and plays the button movie before destroying the object half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TapBattleQteButtonUI : MonoBehaviour, IPointerDownHandler
{
    public Button btn;
    private float _time;
    private float count = 0;

    public UIMovie ui;
    public Image bg;
    private bool isDown = false;

    void Awake()
    {
        ui.gameObject.SetActive(false);
        ui.stop();
    }

    // Use this for initialization
    void Start()
    {
        // Scales to 1.2 over half a second. The pingPong loop type set on the created iTween makes
        // it pulse back and forth.
        iTween.ScaleTo(gameObject, new Vector3(1.2f, 1.2f, 0), 0.5f);
        iTween iT = gameObject.GetComponent<iTween>();
        if (iT != null)
        {
            iT.loopType = iTween.LoopType.pingPong;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (count > 0)
        {
            count -= Time.deltaTime;
        }
    }

    /// <summary>
    /// isDown keeps later presses from dealing damage or rewarding again while the destroy delay
    /// runs.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (isDown == true)
        {
            return;
        }
        isDown = true;
        clickFun();
    }

    void clickFun()
    {
        btn.interactable = false;
        double value = PlayerManager.instance.currentDataInfo.currentDamage;
        EnemyManager.instance.currentEnemySprite.playSameMotion("hit", PlayWrapMode.Once);
        PlayerManager.instance.currentSprite.stopQueue("stand");
        PlayerManager.instance.currentSprite.play("attack1", PlayWrapMode.Once);
        BattleManager.instance.damageCurrentEnemy(value, true, true, PlayerManager.instance.GetDamageSpawnPos(), 1.5f, true);
        CameraShake.instance.shake();
        PlayerManager.instance.qteRewardGold();

        // The timeout was started by its string name in setData, and Unity only stops such a
        // coroutine by name. This call keeps the timeout from destroying the object ahead of the
        // half-second delay.
        StopCoroutine("delayFiveFun");
        ui.gameObject.SetActive(true);
        bg.gameObject.SetActive(false);

        StartCoroutine(callBack1());
        ui.play(1);
    }

    IEnumerator callBack1()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }

    public void setData(float time)
    {
        _time = time;
        count = time;
        StartCoroutine("delayFiveFun");
    }

    IEnumerator delayFiveFun()
    {
        yield return new WaitForSeconds(_time);
        Destroy(gameObject);
    }
}
