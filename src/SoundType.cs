/// <summary>
/// Picks the volume SoundManager applies: effectVolume or musicVolume.
/// </summary>
public enum SoundType
{
    effect,
    music
}
