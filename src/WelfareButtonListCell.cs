/*
 * Each instance is one toggle in the welfare list. It shows the localized name of its category,
 * colors its label by on/off state, reports turning on through selected, and polls WelfareHelper
 * about once a second to start or stop the pulsing badge. The polling branches on the stored type,
 * so the badge only reflects the category after setData has run.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class WelfareButtonListCell : MonoBehaviour
{
    public Toggle btn;
    public Image newImage;
    public Text btnLabel;

    private WelfareType _type;
    public Action<WelfareButtonListCell> selected;
    private Color aColor = Color.white;
    private Color bColor = new Color(0.49f, 0.16f, 0.1f);
    public WelfareNewImageScale newImageScale;
    private float delay;

    void Start()
    {
        btn.onValueChanged.AddListener(valueChangeFun);
    }

    public WelfareType type()
    {
        return this._type;
    }

    private void valueChangeFun(bool value)
    {
        // Reads the toggle's current state rather than the argument, so the direct call from
        // selectedCell agrees with the toggle.
        if (btn.isOn)
        {
            btnLabel.color = bColor;
            if (selected != null)
            {
                selected(this);
            }
        }
        else
        {
            btnLabel.color = aColor;
        }
    }

    public void selectedCell()
    {
        // Setting isOn raises onValueChanged only when the value changes, and only after Start has
        // added the listener. Cells selected in the frame they were created have not run Start
        // yet, so the explicit call is what delivers the selection. The list filters out a second
        // notice.
        btn.isOn = true;
        this.valueChangeFun(true);
    }

    public void setData(WelfareType type)
    {
        this._type = type;
        string name = type.ToString();
        string label = UILanguage.getLanguage(name);

        btnLabel.text = label;
        checkNewImage();
    }

    void Update()
    {
        delay += Time.deltaTime;
        // Subtracting one keeps the overshoot (1.03 leaves 0.03), so checks stay about a second
        // apart.
        if (delay >= 1)
        {
            delay--;
            checkNewImage();
        }
    }

    private void checkNewImage()
    {
        bool value = false;
        // Categories with no branch here, such as luck box, leave value false and hide the badge.
        if (_type == WelfareType.WelfareType_activeTask)
        {
            value = WelfareHelper.checkActiveTask();          
        }
        else if (_type == WelfareType.WelfareType_loginReward)
        {
            value = WelfareHelper.checkLoginReward();
           
        }
        else if (_type == WelfareType.WelfareType_trophy)
        {
            value = WelfareHelper.checkTrophy();
        }
        else if (_type == WelfareType.WelfareType_rank)
        {
            value = WelfareHelper.checkRank();
        }
        else if (_type == WelfareType.WelfareType_monthCard)
        {
            value = WelfareHelper.checkMonthCard();
        }
        else if (_type == WelfareType.WelfareType_totalPayReward)
        {
            value = WelfareHelper.checkTotalPayReward();
        }
        else if (_type == WelfareType.WelfareType_everydayTask)
        {
            value = WelfareHelper.checkEverydayTask();
        }

        if (value)
            newImageScale.startScale();
        else
            newImageScale.stopScale();
    }
}
