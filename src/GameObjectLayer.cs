/// <summary>
/// Scene layers; GameConst.gameObjectLayer is the only holder and no layer is named yet.
/// </summary>
public enum GameObjectLayer
{
}
