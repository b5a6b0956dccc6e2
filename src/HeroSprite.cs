using UnityEngine;

/// <summary>
/// A hero's animation (data/hero/&lt;id&gt;) with its shadow; the "attack" frame event of a motion
/// raises attackHandler with the motion name.
/// </summary>
public class HeroSprite : GameSprite
{
    public int id;
    public System.Action<string> attackHandler;

    private GameObject _shadow;
    private bool _isShowShadow = true;

    void Start()
    {
        _shadow = ResLoader.loadAndInstantiate("ani/heroShadow");
        _shadow.transform.SetParent(transform);
        _shadow.transform.SetAsFirstSibling();
        _shadow.transform.localPosition = Vector3.zero;
        _shadow.transform.localScale = Vector3.one;
        _shadow.SetActive(_isShowShadow);
    }

    /// <summary>
    /// Can be called before Start; the shadow takes the last choice when it is made.
    /// </summary>
    public void showShadow(bool isShow)
    {
        _isShowShadow = isShow;
        if (_shadow != null)
        {
            _shadow.SetActive(isShow);
        }
    }

    public override void loadData()
    {
        Load(PathConst.HERO_LWF_DATA_PATH + id, PathConst.HERO_LWF_DATA_PATH, string.Empty, 0, 1, 0);
    }

    protected override void playChange()
    {
        _currentMovie.AddEventHandler("attack", attackEventHandler);
    }

    private void attackEventHandler(LWF.Movie movie)
    {
        if (attackHandler != null)
        {
            attackHandler(_currentMotionType);
        }
    }
}
