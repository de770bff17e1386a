// Stand-in for Unity's Social leaderboards: keeps the best score reported to each board and
// answers the callback; there is no platform service behind it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            best.TryGetValue(board, out long old);
            best[board] = Math.Max(old, score);
            Engine.Log("[leaderboard] " + board + " reported " + score + ", best " + best[board]);
            callback?.Invoke(true);
        }
    }
}
