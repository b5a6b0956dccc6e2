/*
 * Drives one active-skill button: it shows or hides the button by skill level, moves it through
 * ready, active and cooling states, and draws the rim fill and countdown text. setData binds the
 * ActiveSkillDataInfo. Until then the GameControl handlers ignore events. While another skill with
 * the same buffType runs, those handlers lock the button through powerUpActivated. In Update the
 * active time counts down locally with Time.deltaTime. After that, the cooldown is re-read from
 * the data object each frame until it reaches zero, when SetSkillReady unlocks the button unless
 * another skill still holds it.
 */
using UnityEngine;
using UnityEngine.UI;
public class ActiveSkillBtn : MonoBehaviour {
    /// <summary>
    /// Skill data the button displays; its activeTimer and coolDownTimer are only read here, never
    /// written.
    /// </summary>
    ActiveSkillDataInfo _asdi;//实际值

    public Text timeText;
    public Image iconImage;
    public Image useTimeImage;
    public Image coolDownImage;
    public Button btn;
    public Image enabledImage;//不能点时的遮罩盾牌 锁

    /// <summary>
    /// Seconds left and full lengths for the active and cooldown phases; Update divides elapsed by
    /// total to get the rim fill fraction.
    /// </summary>
    float activeTimeLeft;
    float activeTimeTotal;
    float coolDownTimeLeft;
    float coolDownTimeTotal;

    /// <summary>
    /// Each SetSkill method leaves at most one of these true; with both false Update does nothing.
    /// </summary>
    bool isActive = false;
    bool isCooling = false;

    /// <summary>
    /// useSkillFun fires the skill only while this is true; it is cleared while active, while
    /// cooling, or while another same-buffType skill runs.
    /// </summary>
    bool buttonActivateable = true;

    /// <summary>
    /// The countdown text refreshes at most every 0.25 s (four times a second), while the rim fill
    /// updates every frame.
    /// </summary>
    static float COOLDOWN_TIMER_REFRESH_RATE = 0.25f;
    float refreshTimer = 0;//刷新间隔计时器
    float time;

    /// <summary>
    /// Set while another skill holding this button's buffType is running; it keeps SetSkillReady
    /// from unlocking the button.
    /// </summary>
    bool powerUpActivated = false;//有类似技能仙友正在使用

    PlayerSkillIcon _psi;

    void Awake()
    {
        _psi = gameObject.GetComponentInParent<PlayerSkillIcon>();
        // Handlers stay subscribed from Awake to OnDestroy, so a hidden button still receives
        // SkillStateChangedHandler and can be shown again.
        GameControl.SkillStateChangedDelegate += SkillStateChangedHandler;
        GameControl.ActiveSkillActivatedDelegate += ActiveSkillActivated;
        GameControl.ActiveSkillDeactivatedDelegate += ActiveSkillDeactivated;
    }

    
	void Start () {
        btn.onClick.AddListener(useSkillFun);
	}
	
    void OnDestroy()
    {
        _asdi = null;
        GameControl.SkillStateChangedDelegate -= SkillStateChangedHandler;
        GameControl.ActiveSkillActivatedDelegate -= ActiveSkillActivated;
        GameControl.ActiveSkillDeactivatedDelegate -= ActiveSkillDeactivated;
    }

    /// <summary>
    /// 玩家技能解锁 刷新对应技能按钮显隐
    /// </summary>
    /// <param name="iSkillInfo"></param>
    void SkillStateChangedHandler(SkillDataInfo iSkillInfo)
    {
        if (_asdi == null) return;
        if (iSkillInfo.skillID == _asdi.skillID)
            RefreshSkillButton();
    }

    //技能显隐
    public void RefreshSkillButton()
    {
        // A level of zero or below hides the whole object, which also stops its Update.
        if(_asdi.skillLevel <= 0)
        {
            gameObject.SetActive(false);
        }else{
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 有技能被启动 若为同类技能则该按钮不可用
    /// </summary>
    /// <param name="info"></param>
    void ActiveSkillActivated(ActiveSkillDataInfo info)
    {
        if (_asdi != null)
        {
            // Skill 916 activating locks skill 903 the same way a shared buffType does.
            if (info.skillID == 916 && _asdi.skillID == 903)//一键暴击 等同 祥云暴击
            {
                powerUpActivated = true;
                if (buttonActivateable)
                    DisableButton();
            }
            else if(info.skillID != _asdi.skillID)
            {
                if (info.buffType == _asdi.buffType)
                {
                    powerUpActivated = true;
                    if (buttonActivateable)
                        DisableButton();
                }
            }
        }
    }
    
    /// <summary>
    /// 技能不激活 可使用外部激活类似技能
    /// </summary>
    /// <param name="info"></param>
    void ActiveSkillDeactivated(ActiveSkillDataInfo info)
    {
        if (_asdi != null)
        {
            if (info.skillID == 916 && _asdi.skillID == 903)//一键暴击 等同 祥云暴击
            {
                if (powerUpActivated)
                {
                    powerUpActivated = false;
                    // If this button's own cooldown has not finished, it stays locked and
                    // SetSkillReady unlocks it when the cooldown ends.
                    if (coolDownTimeLeft <= 0)
                        EnableButton();
                }
            }
            else if (info.skillID != _asdi.skillID)
            {
                if (info.buffType == _asdi.buffType)
                {
                    if (powerUpActivated)
                    {
                        powerUpActivated = false;
                        if (coolDownTimeLeft <= 0)
                            EnableButton();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 使用主动技能
    /// </summary>
    void useSkillFun()
    {
        if(buttonActivateable)
        {
            EverydayTaskProxy everydayTaskProxy = NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
            everydayTaskProxy.addProgress(EverydayTaskType.usePlayerSkill, 1);

            // The skill is triggered first, so SetSkillActive can copy the active timer the
            // activation set.
            PlayerManager.instance.ActivateActiveSkill((int) _asdi.skillID);
            SetSkillActive();
            // SetSkillActive already wrote the text, so the next text refresh waits one full
            // interval.
            refreshTimer = COOLDOWN_TIMER_REFRESH_RATE;
            isActive = true;
        }else{
            if(powerUpActivated)
            {
                PromptTextEffect.ShowPrompt("技能正被祥云使用中！");
            }
            // With cooldown running, SetSkillCooling may still defer to SetSkillActive. With no
            // active time left, the button goes ready. If the skill is active with no cooldown,
            // the state is left as it is.
            if(_asdi.coolDownTimer > 0)
            {
                SetSkillCooling();
            }else if(_asdi.activeTimer <= 0)
            {
                SetSkillReady();
            }
            RefreshSkillButton();
        }
    }

    //禁用按钮
    void DisableButton()
    {
        buttonActivateable = false;
    }
    //可以使用按钮
    void EnableButton()
    {
        buttonActivateable = true;
    }

    public void setData(ActiveSkillDataInfo asdi)
    {
        _asdi = asdi;
        //技能状态切换
        if(_asdi.coolDownTimer > 0)
        {
            SetSkillCooling();
        }else{
            SetSkillReady();
        }

        iconImage.gameObject.SetActive(true);
        iconImage.sprite = _psi.getSpriteById((int)asdi.skillID);

        RefreshSkillButton();
    }

    void SetSkillActive()
    {
        DisableButton();
        // Taken from the data object so rebinding mid-run resumes at the real remaining time.
        activeTimeLeft = (float)_asdi.activeTimer;
        activeTimeTotal = (float)_asdi.GetActiveTime();
        timeText.text = StringUtil.ShowTimeMMSS((int)activeTimeLeft);

        enabledImage.gameObject.SetActive(false);

        isActive = true;
        isCooling = false;
    }

    void SetSkillCooling()
    {
        // This local hides the field and only decides whether the skill is still in its active
        // phase.
        float activeTimeLeft = (float)_asdi.activeTimer;
        if (activeTimeLeft > 0)
        {
            SetSkillActive();
            return;
        }
        DisableButton();

        coolDownTimeLeft = (float)_asdi.coolDownTimer;
        coolDownTimeTotal = (float)_asdi.GetCooldownTime();
        timeText.text = StringUtil.ShowTimeMMSS((int)coolDownTimeLeft);

        enabledImage.gameObject.SetActive(true);

        isActive = false;
        isCooling = true;
    }

    void SetSkillReady()
    {
        // While powerUpActivated is set, the button stays locked even in the ready state.
        if(!powerUpActivated)
            EnableButton();
        timeText.text = string.Empty;

        enabledImage.gameObject.SetActive(false);

        isActive = false;
        isCooling = false;
    }

    void SetRimTimerProgress(float t)
    {
        // t is the elapsed fraction from 0 to 1. Example: total 30, left 12 gives t = 0.6, so the
        // use ring shows 0.4 and the cooldown ring 0.6.
        useTimeImage.fillAmount = 1 - t;
        coolDownImage.fillAmount = t;

        coolDownImage.gameObject.SetActive(isCooling);
        useTimeImage.gameObject.SetActive(isActive);
    }

    void Update()
    {
        if (refreshTimer >= 0) refreshTimer -= Time.deltaTime;

        if (isActive)
        {
            if (activeTimeLeft > 0)
            {
                activeTimeLeft -= Time.deltaTime;
                // Example: total 20, left 5 gives (20 - 5) / 20 = 0.75.
                SetRimTimerProgress((activeTimeTotal - activeTimeLeft) / activeTimeTotal);
                if (refreshTimer < 0)
                {
                    timeText.text = StringUtil.ShowTimeMMSS((int)activeTimeLeft);
                    refreshTimer = COOLDOWN_TIMER_REFRESH_RATE;
                }
            }
            else
            {
                // SetSkillCooling re-reads activeTimer from the data, so a skill whose data still
                // has active time goes back to the active state.
                SetSkillCooling();
            }
        }
        else if (isCooling)
        {
            if (coolDownTimeLeft > 0)
            {
                // The cooldown is re-read from the data object rather than decremented here, so
                // that object's timer sets the pace.
                coolDownTimeLeft = (float)_asdi.coolDownTimer;
                SetRimTimerProgress((coolDownTimeTotal - coolDownTimeLeft) / coolDownTimeTotal);
                if (refreshTimer < 0)
                {
                    coolDownTimeLeft = (float)_asdi.coolDownTimer;
                    timeText.text = StringUtil.ShowTimeMMSS((int)coolDownTimeLeft);
                    enabledImage.gameObject.SetActive(true);
                    refreshTimer = COOLDOWN_TIMER_REFRESH_RATE;
                }
            }
            else
            {
                // This leaves the cooldown ring fully filled; SetSkillReady does not touch the
                // ring images.
                SetRimTimerProgress(1);
                SetSkillReady();
            }
        }
    }
}
