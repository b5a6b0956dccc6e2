using UnityEngine;

/// <summary>
/// Shakes the object it sits on (the scene camera) for a short time around its resting position.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public static CameraShake instance;

    public float shakeTime = 0.2f;
    public float amount = 8f;

    private float _timer;
    private Vector3 _origin;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// A shake during a shake only restarts the timer, so the resting position is kept.
    /// </summary>
    public void shake()
    {
        if (_timer <= 0)
        {
            _origin = transform.localPosition;
        }
        _timer = shakeTime;
    }

    void Update()
    {
        if (_timer <= 0)
        {
            return;
        }
        _timer -= Time.deltaTime;
        if (_timer > 0)
        {
            transform.localPosition = _origin + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
        }
        else
        {
            transform.localPosition = _origin;
        }
    }
}
