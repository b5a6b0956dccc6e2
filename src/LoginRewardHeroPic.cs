/*
 * Hero preview with size 70 that loops "stand" and plays "attack" once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginRewardHeroPic : HeroPic
{
    void Start()
    {
        setSize(70);
        motions = new string[] { "stand", "attack" };
        wraps = new PlayWrapMode[] { PlayWrapMode.Loop, PlayWrapMode.Once };
    }
}
