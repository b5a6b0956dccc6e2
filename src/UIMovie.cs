using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Frame animation on a UI Image: shows frames one after another at frameRate. A loop movie starts
/// again after its last frame; any other stops there and raises playOnceCallBack.
/// </summary>
public class UIMovie : MonoBehaviour
{
    public List<Sprite> frames = new List<Sprite>();
    public float frameRate = 24;
    public PlayType playType;
    /// <summary>
    /// Starts each play on a random frame, so several movies side by side do not flash together.
    /// </summary>
    public bool isRandomFrame;
    public System.Action playOnceCallBack;

    private Image _image;
    private int _frame;
    private float _time;
    private bool _playing;

    void Awake()
    {
        _image = GetComponent<Image>();
        if (_image == null)
        {
            _image = gameObject.AddComponent<Image>();
        }
    }

    public void play(int frame = 0)
    {
        _frame = isRandomFrame && frames.Count > 0 ? Random.Range(0, frames.Count) : frame;
        _time = 0;
        _playing = true;
        showFrame();
    }

    public void stop()
    {
        _playing = false;
    }

    void Update()
    {
        if (!_playing)
        {
            return;
        }
        _time += Time.deltaTime;
        while (_playing && _time >= 1 / frameRate)
        {
            _time -= 1 / frameRate;
            _frame++;
            if (_frame >= frames.Count)
            {
                if (playType == PlayType.loop)
                {
                    _frame = 0;
                }
                else
                {
                    _frame = frames.Count - 1;
                    _playing = false;
                    if (playOnceCallBack != null)
                    {
                        playOnceCallBack();
                    }
                }
            }
        }
        showFrame();
    }

    void showFrame()
    {
        if (_frame >= 0 && _frame < frames.Count)
        {
            _image.sprite = frames[_frame];
        }
    }
}
