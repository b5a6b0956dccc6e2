/*
 * Spins bg 5 degrees clockwise each frame, so speed follows the frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotationImage : MonoBehaviour {

    public Image bg;

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {
        bg.gameObject.transform.Rotate(Vector3.forward, -5f);
    }
}
