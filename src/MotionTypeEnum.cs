/// <summary>
/// Motion names set on an effect in its view; the name is the motion played (see MotionType).
/// </summary>
public enum MotionTypeEnum
{
    stand,
    run,
    walk,
    attack,
    attack1,
    attack2,
    attack3,
    attack4,
    attack5,
    effect1,
    effect2,
    effect3,
    effect4,
    effect5,
    skill,
    hit,
    drop,
    open,
    rebirth
}
