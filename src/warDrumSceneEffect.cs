/*
 * Rotates effectTransform about its z axis by speed degrees every frame, not scaled by frame time.
 */
using UnityEngine;

public class warDrumSceneEffect : MonoBehaviour
{
    public Transform effectTransform;
    public float speed = -1.0f;

    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
        effectTransform.Rotate(Vector3.forward, speed);
    }
}
