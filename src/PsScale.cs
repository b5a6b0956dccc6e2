/*
 * Scales the start size, start speed, start rotation and transform scale of every particle system
 * in its hierarchy by GameConst.scale.x once at start.
 */
using UnityEngine;

public class PsScale : MonoBehaviour
{
    void Start()
    {
        ParticleSystem[] psArray = gameObject.GetComponentsInChildren<ParticleSystem>();

        float scaleX = GameConst.scale.x;

        for (int i = 0; i < psArray.Length; i++)
        {
            psArray[i].startSize *= scaleX;

            psArray[i].startSpeed *= scaleX;

            psArray[i].startRotation *= scaleX;

            psArray[i].transform.localScale *= scaleX;
        }
    }
}
