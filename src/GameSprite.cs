using UnityEngine;

/// <summary>
/// An LWF animation played by motion name (stand, run, attack1 ...). At its end a Loop motion
/// starts again, a Once motion stops and raises aniPlayComplete with the motion name, and a Stop
/// motion stays on its last frame. The "skill" frame event of a motion raises skillHandler with
/// the motion name.
/// </summary>
public class GameSprite : LWFObject
{
    public System.Action<string> aniPlayComplete;
    public System.Action<string> skillHandler;

    public int sortingOrder;

    protected LWF.Movie _currentMovie;
    protected string _currentMotionType = string.Empty;
    protected PlayWrapMode _currentWrapMode;

    /// <summary>
    /// A sprite lives on the battle map: one made without a parent joins GameConst.mapLayer, so its
    /// local position and its parent's scale are the map's.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        if (transform.parent == null && GameConst.mapLayer != null)
        {
            transform.SetParent(GameConst.mapLayer, false);
        }
    }

    /// <summary>
    /// Loads the sprite's LWF data; each sprite knows its own path.
    /// </summary>
    public virtual void loadData()
    {
    }

    /// <summary>
    /// The motion already playing is not restarted; see playSameMotion. Before loadData there is
    /// no movie, and nothing plays.
    /// </summary>
    public void play(string motion, PlayWrapMode wrapMode)
    {
        if (rootMovie == null || _currentMotionType == motion && _currentMovie == rootMovie)
        {
            return;
        }
        _currentMotionType = motion;
        _currentWrapMode = wrapMode;
        // A new movie comes with each loadData.
        if (_currentMovie != rootMovie)
        {
            _currentMovie = rootMovie;
            _currentMovie.AddEventHandler("end", endHandler);
            _currentMovie.AddEventHandler("skill", skillEventHandler);
            playChange();
        }
        _currentMovie.GotoAndPlay(motion);
    }

    /// <summary>
    /// Plays the motion from its start even when it is the one playing (a hit on every tap).
    /// </summary>
    public void playSameMotion(string motion = "hit", PlayWrapMode wrapMode = PlayWrapMode.Once)
    {
        _currentMotionType = string.Empty;
        play(motion, wrapMode);
    }

    public void setFrameRate(int frameRate)
    {
        SetFrameRate(frameRate);
    }

    /// <summary>
    /// Called when _currentMovie is a new movie, before its first motion starts.
    /// </summary>
    protected virtual void playChange()
    {
    }

    private void skillEventHandler(LWF.Movie movie)
    {
        if (skillHandler != null)
        {
            skillHandler(_currentMotionType);
        }
    }

    private void endHandler(LWF.Movie movie)
    {
        if (_currentWrapMode == PlayWrapMode.Loop)
        {
            movie.GotoAndPlay(1);
        }
        else if (_currentWrapMode == PlayWrapMode.Once && aniPlayComplete != null)
        {
            aniPlayComplete(_currentMotionType);
        }
    }
}
