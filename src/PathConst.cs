/// <summary>
/// Holds the remote base addresses, resource folders relative to the loader's root, and the
/// platform-dependent streaming-assets location.
/// </summary>
public class PathConst
{
    /// <summary>
    /// Static rather than const, so the host can be reassigned at run time; every remote request
    /// built from these fields follows the change.
    /// </summary>
    public static string RESOURCE_PATH = "http://gamehost.example:8081/";
    public static string SERVER_PATH = "http://gamehost.example:8081/game.lc";

    public const string MONSTER_LWF_DATA_PATH = "data/monster/";
    public const string HERO_LWF_DATA_PATH = "data/hero/";

    public const string HERO_PREFAB_PATH = "ani/hero/";
    public const string HERO_ICON_PATH = "images/icon/hero/";
    public const string SHOP_ICON_PATH = "images/icon/shop/";
    public const string MONSTER_PREFAB_PATH = "ani/monster/enemy";

    public const string HERO_SKILL_EFFECT_PATH = "ani/effect/skillEffect/";


    public const string PLAYER_PREFAB_PATH = "ani/player/player";
    public const string PLAYER_LWF_DATA_PATH = "data/player/";
    public const string TAP_EFFECT_PREFAB_PATH = "ani/effect/playerTapEffect";

    public const string WEAPON_IMAGE_PATH = "images/weapon/";
    public const string AUDIO_CLIP_PATH = "sound/";

    public const string FAIRY_LWF_DATA_PATH = "data/fairy/";
    public const string FAIRY_PREFAB_PATH = "ani/fairy/fairy";


    public const string SKILL_ICON_PATH = "images/icon/skill/";
    public const string SKILL_SMALL_ICON_PATH = "images/icon/skill/small/";
    public const string SKILL_EFFECT_PATH = "ani/effect/skillEffect/";

    public const string ARTIFACT_ICON_PATH = "images/icon/artifact/";
    public const string WEAPON_ICON_PATH = "images/icon/weapon/";

    public const string TROPHY_ICON_PATH = "images/icon/trophy/";


    /// <summary>
    /// Builds the StreamingAssets prefix for the current platform, and always ends with "/" so a
    /// file name can be appended directly.
    /// </summary>
    public static string getStreamPath()
    {


        string StreamPath = string.Empty;
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
        {
            StreamPath = UnityEngine.Application.streamingAssetsPath + "/";
        }
        else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
        {
            StreamPath = "file://" + UnityEngine.Application.streamingAssetsPath  + "/";
        }
        else
        {
            // Any other platform, such as the editor or desktop, reads from the StreamingAssets
            // folder under dataPath.
            StreamPath = "file://" + UnityEngine.Application.dataPath + "/StreamingAssets/";
        }
        return StreamPath;
    }

    /// <summary>
    /// Built once when the class initializes, independently of getStreamPath, in the in-archive
    /// "!/assets/" form.
    /// </summary>
    public static string StreamPath = "jar:file://" + UnityEngine.Application.dataPath + "!/assets/";
}
