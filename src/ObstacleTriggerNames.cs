/// <summary>
/// Names for obstacle triggers; deathBox is the only one.
/// </summary>
public enum ObstacleTriggerNames
{
    deathBox
}
