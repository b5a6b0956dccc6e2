/*
 * Shows a spinner and loading text while it exists. It pauses AngerManager from Awake until
 * destroy when an instance exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerLoadingUI : MonoBehaviour
{
    public Image bg;
    public Text showText;

    void Awake()
    {
        if (AngerManager.instance != null)
        {
            AngerManager.instance.isPause = true;
        }
    }

    void OnDestroy()
    {
        if (AngerManager.instance != null)
        {
            AngerManager.instance.isPause = false;
        }
    }

    void Start ()
    {
        // One full clockwise turn per second at a linear rate, repeating.
        iTween.RotateAdd(bg.gameObject, iTween.Hash("time", 1f, "easetype", "linear", "z", -360, "looptype", "loop"));
        showText.text = "努力加载数据中...";
	}
}
