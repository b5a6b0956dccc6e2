/*
 * Loading screen that waits for login, then loads the next scene behind a smoothed progress bar.
 * Awake shows only an animated loading status. changeStats(1) swaps that status for the enter
 * button, plus a switch-account button where the SDK supports one, and changeStats(2) shows the
 * progress bar. Entering or switching logs in through GameControl.login, whose callback starts the
 * async load of Global.nextSceneName. The screen removes itself once activation is allowed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

//资源加载界面
public class LoadingUI : MonoBehaviour
{
	public Slider progress;

	public Text progressText;
	public RectTransform lightIcon;
    public Button switchBtn;
    public Button enterBtn;
    public Text statsText;
	string sceneName;

	/// <summary>
	/// Width of lightIcon's parent, read in Start; the icon moves across it in step with the
	/// progress.
	/// </summary>
	float width;

    /// <summary>
    /// Values for changeStats: connectNet (1) shows the enter button once the server answered.
    /// </summary>
    public static class LoadingChangeStats
    {
        public const int connectNet = 1;
    }

    public LoadingUI()
    {

    }

	void Awake ()
	{
        progress.gameObject.SetActive(false);
        progressText.gameObject.SetActive(false);
        switchBtn.gameObject.SetActive(false);
        enterBtn.gameObject.SetActive(false);
        statsText.gameObject.SetActive(true);
	    statsText.text = string.Format("{0}...", "资源加载中");
	}

    public void changeStats(int type)
    {
        if (type == 1)
        { 
            statsText.text = string.Empty;
            statsText.gameObject.SetActive(false);
            enterBtn.gameObject.SetActive(true);
            // iPhone builds never offer account switching.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                switchBtn.gameObject.SetActive(false);
            }
            else
            {
                IPlatformSDK sdk = PlatformMessageHandle.current.GetPlatformSdk;
                if (sdk != null && sdk.isSupportedSwitchAccount())
                {
                    switchBtn.gameObject.SetActive(true);
                }
                else
                {
                    switchBtn.gameObject.SetActive(false);
                }
            }
        }
        else if (type == 2)
        {
            statsText.gameObject.SetActive(false);
            switchBtn.gameObject.SetActive(false);
            enterBtn.gameObject.SetActive(false);
            progress.gameObject.SetActive(true);
            progressText.gameObject.SetActive(true);
        }
    }

	// Use this for initialization
	void Start ()
	{
        switchBtn.onClick.AddListener(switchFun);
        enterBtn.onClick.AddListener(enterFun);

		sceneName = Global.nextSceneName;
		progress.minValue = 0;
		progress.maxValue = 100;
		progress.value = 0;
		RectTransform r = lightIcon.parent.transform as RectTransform;
		width = r.rect.width;

		Application.backgroundLoadingPriority = ThreadPriority.Low;

        // When checkVersion is already set, the enter button appears at once; otherwise the status
        // text stays until changeStats is called.
        if(GameControl.checkVersion)
        {
            changeStats(1);
        }
    }

    void switchFun()
    {
		PlatformMessageHandle.current.switchAccount();
    }

    public void switchAccount()
    {
        changeStats(2);
		GameControl.login(startLoadScene);
    }

    void enterFun()
    {
        // On channel builds, a logged-out SDK starts the platform login and returns without
        // loading.
        if (PlatformMessageHandle.current.isShowChannel())
        {
            IPlatformSDK sdk = PlatformMessageHandle.current.GetPlatformSdk;
            if(sdk != null && !sdk.isLogined())
            {
				PlatformMessageHandle.current.login();
                return;
            }
        }
        changeStats(2);
		GameControl.login(startLoadScene);
	}
	private void startLoadScene()
	{
		// A null scene name leaves the screen waiting with no load.
		if(sceneName != null)
			StartCoroutine (LoadingScene (sceneName));
	}

	void setProgressValue (int value)
	{
		progress.value = value;
		progressText.text = "loading...... " + value + "%";
		Vector2 v = lightIcon.anchoredPosition;
		// With a width of 400 and a value of 25, the light sits at x 100.
		v.x = value * width / 100;
		lightIcon.anchoredPosition = v;
	}

	IEnumerator LoadingScene (string scene)
	{
		int displayProgress = 0;
		int toProgress = 0;
		AsyncOperation op = Application.LoadLevelAsync (scene);
		// With activation held back, Unity reports progress only up to 0.9, so this loop runs
		// until that point.
		op.allowSceneActivation = false;
		
		while (op.progress < 0.9f) {
			toProgress = (int)(op.progress * 100);

			// The displayed percent climbs by one per frame toward the real value, so the bar
			// never jumps.
			while (displayProgress < toProgress) {
				++displayProgress;
				setProgressValue (displayProgress);
				yield return new WaitForEndOfFrame ();
			}
			yield return null;
		}
		
		// The last 10 percent is animated after loading reaches 0.9, then the scene is allowed to
		// activate.
		toProgress = 100;
		while (displayProgress < toProgress) {
			++displayProgress;
			setProgressValue (displayProgress);
			yield return new WaitForEndOfFrame ();
		}

		op.allowSceneActivation = true;
		UIManager.removeUI ("ui/loadingUI");
	}

	float delay = 0f;
	int count=0;

	void Update ()
	{
		delay+=Time.deltaTime;
		if (delay>0.33f) {
			// Resetting to 0 drops any overshoot, unlike the subtraction used in EverydayTaskUI.
			delay=0f;
            if (statsText.gameObject.activeSelf)
            { 
                count++;
                string temp = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    temp += ".";
                }
                statsText.text = string.Format("{0}{1}", "资源加载中", temp);
                // count runs from 1 to 6 before wrapping, so the status cycles through one to six
                // dots.
                count=count%6;
            }
		}
	}
}
