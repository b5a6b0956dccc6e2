using UnityEngine;

/// <summary>
/// A hero that attacks from a distance; HeroManager looks for it on a hero prefab without a MeleeHero.
/// </summary>
public class ProjectileHero : Hero
{
}
