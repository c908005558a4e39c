using UnityEngine;

/// <summary>
/// The level's rope anchors, one per gap in throwing order, and its land-here hint.
/// </summary>
public class ObstacleManager : MonoBehaviour
{
    public static ObstacleManager instance;
    public Vector2[] hookPosition;
    public GameObject landHere;

    void Awake()
    {
        instance = this;
    }

    public void hideLandhere()
    {
        landHere.SetActive(false);
    }
}
