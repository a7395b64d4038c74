namespace GooglePlayGames.BasicApi
{
    using UnityEngine;

    /// <summary>
    /// The collection type for leaderboards.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The public leaderboard.
        /// </summary>
        Public = 1,

        /// <summary>
        /// The social leaderboard.
        /// </summary>
        Social = 2
    }
}
