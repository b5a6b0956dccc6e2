/*
 * Plays a one-shot or looping sprite animation loaded from path and texturePrefix, and can glide
 * itself to a point. Start loads the data, falls back to the motionType enum name when setMotion
 * was not called, and autoplays. Update throttles animation ticks to a fixed frame interval and
 * moves the object. The completion handler hooked in Awake counts plays down and, at zero,
 * destroys the object when isAutoDestroy is set.
 */
using System;
using UnityEngine;

public class EffectSprite : GameSprite
{
    public string path;
    public string texturePrefix;
    public PlayWrapMode pwm;
    /// <summary>
    /// Plays left in Once mode: 3 plays the animation three times, while 0 or 1 ends it after the
    /// first play.
    /// </summary>
    public int playCount = 1;
    public bool isAutoDestroy = true;
    public bool isAutoStartPlay = true;

    private Vector3 endPoint;
    private bool isRun;
    private Vector3 _dir;
    private float _speed = 1000f;
    public Hero callBackParam;
    public Action<Hero> runCompleteCallBack;
    public MotionTypeEnum motionType;
    private string _motion = string.Empty;

    public float offsetX;
    public float offsetY;

    private float delayTime = 0;

    protected override void Awake()
    {
        base.Awake();

        aniPlayComplete += aniPlayCompleteHandler;
    }

    public override void OnDestroy()
    {
        // Delegates are cleared before the base teardown so no completion or arrival callback
        // reaches a destroyed object.
        aniPlayComplete = null;

        callBackParam = null;
        runCompleteCallBack = null;

        base.OnDestroy();
    }

    public void setMotion(string motion)
    {
        _motion = motion;
    }

    public void GotoAndPlay(int frame = 1)
    {
        if (_currentMovie == null)
        {
            // No movie exists before the first play, so this starts the current motion instead of
            // seeking to a frame.
            play(_motion, pwm);
        }
        else
        {
            _currentMovie.Stop();
            _currentMovie.GotoAndPlay(frame);
        }
    }

    private void Start()
    {
        loadData();

		if( _motion == string.Empty)
        {
			_motion = motionType.ToString();
		}

        if (isAutoStartPlay)
        {
            play(_motion, pwm);
        }
    }

    public override void Update()
    {
        delayTime += Time.deltaTime;
        // Time is accumulated and the interval subtracted rather than reset, so the remainder
        // carries over; at most one base tick runs per frame.
        if (delayTime > GameConst.frameDelayTime)
        {
            delayTime -= GameConst.frameDelayTime;
            base.Update();
        }

        if (isRun)
        {
            _dir = endPoint - gameObject.transform.localPosition;
            _dir.z = 0;

            // Snaps to the end point once the remaining distance fits within one frame's step, so
            // the object does not overshoot.
            if (Mathf.Abs(_dir.magnitude) <= _speed * Time.deltaTime)
            {
                isRun = false;

                gameObject.transform.localPosition = endPoint;

                if (runCompleteCallBack != null)
                {
                    runCompleteCallBack(callBackParam);
                }
            }
            else
            {
                _dir.z = 0;
                gameObject.transform.localPosition += _dir.normalized * _speed * Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Speed is derived from the duration: 300 units in 0.5 s gives 600 units per second. A call
    /// with an int second argument picks the other overload, which takes a speed instead of a time.
    /// </summary>
    public void moveTo(Vector3 point, float time)
    {
        endPoint = point;

        float distance = Vector3.Distance(endPoint, transform.localPosition);

        _speed = distance / time;

        isRun = true;
    }

    public void moveTo(Vector3 point, int speed)
    {
        endPoint = point;
        _speed = speed;
        isRun = true;
    }


    private void aniPlayCompleteHandler(string type)
    {
        if (pwm == PlayWrapMode.Once)
        {
            _currentMotionType = string.Empty;

            if (playCount > 0)
            {
                playCount--;
            }

            if (playCount <= 0)
            {
                if (isAutoDestroy)
                {
                    Destroy(gameObject);
                }
            }
            else
            {
                _currentMovie.GotoAndPlay(1);
            }
        }
    }

    public override void loadData()
    {
        Load(path, texturePrefix,
            string.Empty,
            0,
            1,
            0,
            null,
            null,
            true,
            false,
            null, null, null, null, null, null, "LWF"
            );
    }
}
