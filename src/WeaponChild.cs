/*
 * Runs a daily five-step paid draw panel whose buttons, button images and bought markers are
 * paired by position in parallel lists, with diamonds holding the falling cost of each step.
 * setData receives how many draws are already used, enables only the next button, greys later
 * ones, marks earlier ones as bought and moves the highlight effect onto the active button. It
 * also computes the seconds until the next 08:00 of GameControl.GetCurrentUTCTime(), and Update
 * counts that down once per second, calling setData(0) when it runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WeaponChild : MonoBehaviour
{
    public Text desText;
    public Button btn1, btn2, btn3, btn4, btn5;
    public Image btn1Image, btn2Image, btn3Image, btn4Image, btn5Image,
        btnBuy1Image, btnBuy2Image, btnBuy3Image, btnBuy4Image, btnBuy5Image;
    public Text timeText;
    public UIMovie btnEffect;

    private List<Button> _btns;
    private List<Image> _btnImages;
    private List<Image> _buyImages;
    private int time;
    private List<int> diamonds;
    private int buyCount;
    private float delayTime;

    private void Awake()
    {
        // The lists are filled in the same order so that index i refers to the same step in each;
        // costs run 100, 90, 80, 70, 60.
        diamonds = new List<int>();
        _buyImages = new List<Image>();
        _btnImages = new List<Image>();
        _btns = new List<Button>();
        _btns.Add(btn1);
        _btns.Add(btn2);
        _btns.Add(btn3);
        _btns.Add(btn4);
        _btns.Add(btn5);

        _btnImages.Add(btn1Image);
        _btnImages.Add(btn2Image);
        _btnImages.Add(btn3Image);
        _btnImages.Add(btn4Image);
        _btnImages.Add(btn5Image);

        _buyImages.Add(btnBuy1Image);
        _buyImages.Add(btnBuy2Image);
        _buyImages.Add(btnBuy3Image);
        _buyImages.Add(btnBuy4Image);
        _buyImages.Add(btnBuy5Image);

        diamonds.Add(100);
        diamonds.Add(90);
        diamonds.Add(80);
        diamonds.Add(70);
        diamonds.Add(60);
    }

    void Start()
    {
        desText.text = "1.运用法阵召唤仙友法宝，每天可召唤5次，首次召唤消耗100元宝，再次召唤90元宝，依次递减。\n2.每天8点刷新，刷新后可召唤次数重置为5次。\n3.召唤后将随机获得一件仙友法宝。";
        // All five buttons share one handler because only the button at buyCount is interactable,
        // so the step is taken from buyCount rather than from which button was pressed.
        btn1.onClick.AddListener(buyFun);
        btn2.onClick.AddListener(buyFun);
        btn3.onClick.AddListener(buyFun);
        btn4.onClick.AddListener(buyFun);
        btn5.onClick.AddListener(buyFun);
    }

    private void buyFun()
    {//购买按钮
        if (buyCount == 5)
            return;
        // E.g. with two draws used, buyCount 2 selects a cost of 80; if the player's diamonds are
        // below it the payment panel opens instead of sending the request.
        int diamond = diamonds[buyCount];
        if (diamond > (int)PlayerManager.instance.currentDataInfo.diamonds)
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
            return;
        }
        PayProxy proxy = NetManager.getProxyByName("payProxy") as PayProxy;
        // The request is sent without changing buyCount here; the buttons change only when setData
        // is called again.
        proxy.sendBuyWeapon();
    }

    public void setData(int count)
    {
        buyCount = count;

        if (count == 5)
        {
            btnEffect.stop();
            btnEffect.gameObject.SetActive(false);
        }
        else
        {
            btnEffect.gameObject.SetActive(true);
            btnEffect.play(0);
        }


        for (int i = 0; i < _btns.Count; i++)
        {
            // The step equal to count is the next one to buy; with count 5 no index matches, so
            // every button ends disabled.
            if (i == count)
            {
                _btns[i].interactable = true;
                _btnImages[i].material = null;
                _buyImages[i].gameObject.SetActive(false);
                RectTransform rt1 = (RectTransform)btnEffect.transform;
                RectTransform rt2 = (RectTransform)_btns[i].transform;
                Vector2 v = rt2.anchoredPosition;
                // Places the effect 30 units left of and 17 below the active button's anchored
                // position.
                v.x = v.x - 30;
                v.y = v.y - 17;
                rt1.anchoredPosition = v;
            }
            else
            {
                _btns[i].interactable = false;
                if (i < count)
                {//已经购买过了
                    _buyImages[i].gameObject.SetActive(true);
                    _btnImages[i].material = null;
                }
                else
                {//没有购买过
                    _btnImages[i].material = GameObjectUtil.grayMaterial;
                    _buyImages[i].gameObject.SetActive(false);
                }
            }
        }

        System.DateTime newTime = GameControl.GetCurrentUTCTime();
        // Example: at 07:30 the target is 08:00 the same day, giving 1800 seconds; at 09:00 it
        // moves to 08:00 the next day, giving 82800 seconds.
        System.DateTime endTime = new System.DateTime(newTime.Year, newTime.Month, newTime.Day, 8, 0, 0);
        if (newTime.Hour >= 8)
        {
            endTime = endTime.AddDays(1);
        }
        System.DateTime nowTime = endTime;
        time = (int)(nowTime - newTime).TotalSeconds;
        timeText.text = string.Format("{0}{1}", "刷新时间：", StringUtil.showTimeHHMMSS(time));
    }

    void Update()
    {
        delayTime += Time.deltaTime;
        if (delayTime >= 1)
        {
            // Subtracting one instead of resetting keeps the leftover fraction, so the countdown
            // does not drift with frame time.
            delayTime--;
            if (time > 0)
            {
                time--;
                timeText.text = string.Format("{0}{1}", "刷新时间：", StringUtil.showTimeHHMMSS(time));
            }
            else
            {
                // When the countdown reaches zero the panel resets to zero draws used and
                // recalculates the time to the next 08:00.
                setData(0);
            }
        }
    }

}
