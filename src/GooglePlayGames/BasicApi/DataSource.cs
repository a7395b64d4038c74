namespace GooglePlayGames.BasicApi
{
    using UnityEngine;

    /// <summary>Data source for a read operation.</summary>
    public enum DataSource
    {
        /// <summary>Specifies that a method may return a cached response </summary>
        ReadCacheOrNetwork,

        /// <summary>Specifies that a method must return a network response </summary>
        ReadNetworkOnly
    }
}
