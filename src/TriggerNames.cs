/// <summary>
/// The names of a pillar's landing zones, as the player's triggers read them.
/// </summary>
public enum TriggerNames
{
    redPart,
    yellowLeft,
    yellowRight,
    greenLeft,
    greenRight,
    lightBlueLeft,
    lightBlueRight,
    blueLeft,
    blueRight
}
