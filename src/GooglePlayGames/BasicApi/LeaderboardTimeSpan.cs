namespace GooglePlayGames.BasicApi
{
    using UnityEngine;

    /// <summary>
    /// The time span for leaderboards.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// The daily leaderboard.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// The weekly leaderboard.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// The all time leaderboard.
        /// </summary>
        AllTime = 3
    }
}
