/*
 * String keys for animation action series, kept as constants so callers share one spelling for
 * stand, movement, attack, effect, skill, hit, drop, open and rebirth actions.
 */
using UnityEngine;

public class MotionType  {
     // 动作描述的动作类型 动作系列名称
     public const string STAND = "stand";
     public const string RUN = "run";
     public const string WALK = "walk";
     public const string ATTACK = "attack";
     /// <summary>
     /// The numbered attack and effect keys are separate strings from plain attack, not suffixes
     /// added at runtime.
     /// </summary>
     public const string ATTACK1 = "attack1";
     public const string ATTACK2 = "attack2";
     public const string ATTACK3 = "attack3";
     public const string ATTACK4 = "attack4";
     public const string ATTACK5 = "attack5";
     public const string EFFECT1 = "effect1";
     public const string EFFECT2 = "effect2";
     public const string EFFECT3 = "effect3";
     public const string EFFECT4 = "effect4";
     public const string EFFECT5 = "effect5";
     public const string SKILL = "skill";
     public const string HIT = "hit";
     public const string DROP = "drop";
     public const string OPEN = "open";
     public const string REBIRTH = "rebirth";

}
