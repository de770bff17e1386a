using UnityEngine;

/// <summary>
/// The leaderboard button: it eases like the other buttons and reports scores to the platform's
/// leaderboards.
/// </summary>
public class MoveLeaderBoard : MoveShop
{
    public void addHs(int score)
    {
        Social.ReportScore(score, "HighScore", success => { });
    }

    public void report(int dodged)
    {
        Social.ReportScore(dodged, "ObjectsDodged", success => { });
    }
}
