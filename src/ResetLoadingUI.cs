/*
 * Runs a fake loading bar from 0 to 100, one step per frame, and moves a light icon along its
 * track. When isShowNoticeUI is set, the bar waits until a notice panel has been loaded and
 * closed, or until it is found absent. At 100 it either sends a login with the reset callback or
 * removes the second reset-loading panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ResetLoadingUI : MonoBehaviour
{
    public Slider progress;
    public Text progressText;
    public RectTransform lightIcon;

    public bool isShowNoticeUI = true;
    public bool isSendLogin = true;

    private int count;
    private float width;
    /// <summary>
    /// Set on destroy so a notice closed later does not start the coroutine on a dead object.
    /// </summary>
    private bool isDestroy;

    void OnDestroy()
    {
        isDestroy = true;
        // Stops it by name, which works because it was started by the same string.
        StopCoroutine("LoadingScene");
    }

	void Start ()
    {
        progress.minValue = 0;
        progress.maxValue = 100;
        progress.value = 0;//设置初始值

        RectTransform lightParent = (RectTransform)lightIcon.parent.transform;
        // Stored once so the icon's x can be scaled to the track width.
        width = lightParent.rect.width;

        if (isShowNoticeUI)
        {
            //logo展示完后检测是否有公告界面
            ResControl.loadNotice(() =>
            {
                GameObject noticeUI = UIManager.getUI("ui/noticeUI/noticeUI");
                if (noticeUI != null)
                {
                    // The notice is parented under this panel and the bar waits for it to close.
                    noticeUI.transform.SetParent(transform, false);
                    NoticeUI noticeScript = noticeUI.GetComponent<NoticeUI>();
                    noticeScript.closeAction = () =>
                    {
                        if (!isDestroy)
                        {
                            StartCoroutine("LoadingScene");
                        }
                    };
                }
                else
                {
                    // No notice to show, so loading starts at once.
                    StartCoroutine("LoadingScene");
                }
            });
        }
        else
        {
            StartCoroutine("LoadingScene");
        }

        progressText.text = "loading...... " + 0 + "%";
    }

    private void setProgressValue(int value)
    {
        progress.value = value;//设置当前值
        progressText.text = "loading...... " + value + "%";

        Vector2 pos = lightIcon.anchoredPosition;
        // x grows in proportion to the value. With a width of 400, the value 25 gives 100.
        pos.x = value * width / 100;
        lightIcon.anchoredPosition = pos;
    }
    
    /// <summary>
    /// 异步加载场景
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadingScene()
    {
        while (count < 100)
        {
            count++;
            setProgressValue(count);
            // One step per frame, so the bar fills in about 100 frames.
            yield return new WaitForEndOfFrame();
        }
        if (count >= 100)
        {
            if (isSendLogin)
            {
                UIManager.removeUI("ui/messageBox/messageBox");

                LoginProxy lp = NetManager.getProxyByName("loginProxy") as LoginProxy;
                // The callback is set before sending so the login reply goes to the reset handler.
                lp.loginCallBack = GameControl.resetLoginDelegate;
                lp.sendLogin(string.Empty);
            }
            else
            {
                UIManager.removeUI("ui/resetLoading2");
            }
        }
    }
}
