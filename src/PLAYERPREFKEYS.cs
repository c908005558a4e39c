/// <summary>
/// PlayerPrefs keys, used through ToString as the stored key strings.
/// </summary>
public enum PLAYERPREFKEYS
{
    LevelNumber
}
