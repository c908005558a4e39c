// Stand-in for Unity's Social API: keeps the scores reported to each board and lists them best first.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Social
    {
        static Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!boards.ContainsKey(board))
            {
                boards[board] = new List<long>();
            }
            boards[board].Add(score);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var board in boards)
            {
                Debug.Log("Leaderboard " + board.Key + ": " + string.Join(", ", board.Value.OrderByDescending(score => score)));
            }
        }
    }
}
