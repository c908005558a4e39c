using UnityEngine;

/// <summary>
/// Holds the run's score and the saved level, and reports the score to the leaderboard.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public static ScoreManager instance;
    public int score;

    const string leaderboardID = "highScore";

    void Awake()
    {
        instance = this;
    }

    public void increaseScore(int amount)
    {
        score += amount;
    }

    public void increaseLevel()
    {
        string key = PLAYERPREFKEYS.LevelNumber.ToString();
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 1) + 1);
    }

    public void reportScoresToLeaderboard()
    {
        Social.ReportScore(score, leaderboardID, success => Debug.Log(success ? "Score reported" : "Score not reported"));
    }
}
