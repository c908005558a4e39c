/*
 * Opens the platform leaderboard UI through a static instance that Awake sets.
 */
using UnityEngine;

public class Leaderboard : MonoBehaviour
{
    public static Leaderboard instance;

    void Awake()
    {
        instance = this;
    }

    public void showLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }
}
