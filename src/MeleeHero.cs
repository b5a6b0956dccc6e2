using UnityEngine;

/// <summary>
/// A hero that fights at close range; HeroManager looks for it on a hero prefab.
/// </summary>
public class MeleeHero : Hero
{
}
