namespace GooglePlayGames.BasicApi
{
    using UnityEngine;

    /// <summary>
    /// Indication for what the leaderboard result is centered around.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// The top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// The player scores are centered around.
        /// </summary>
        PlayerCentered = 2
    }
}
