/// <summary>
/// Holds achievement and leaderboard IDs as compile-time string constants, so callers pass them by
/// name rather than as literals; there is a single leaderboard entry and the rest are achievements
/// keyed by a meters or points threshold.
/// </summary>
public static class GPGSIds
{
    public const string achievement_60000_meters = "CgkI2ZzGl84cEAIQCA";
    public const string achievement_20000_meters = "CgkI2ZzGl84cEAIQBQ";
    /// <summary>
    /// This constant and achievement_100000_points hold different IDs, so they point at two
    /// separate achievements.
    /// </summary>
    public const string achievement_100000_pionts = "CgkI2ZzGl84cEAIQDQ";
    public const string achievement_200000_meters = "CgkI2ZzGl84cEAIQDA";
    public const string achievement_30000_meters = "CgkI2ZzGl84cEAIQBg";
    public const string achievement_100000_points = "CgkI2ZzGl84cEAIQDg";
    public const string achievement_80000_meters = "CgkI2ZzGl84cEAIQCQ";
    public const string achievement_40000_meters = "CgkI2ZzGl84cEAIQBw";
    public const string achievement_15000_meters = "CgkI2ZzGl84cEAIQBA";
    public const string achievement_300_meters = "CgkI2ZzGl84cEAIQAQ";
    public const string achievement_150000_meters = "CgkI2ZzGl84cEAIQCw";
    public const string leaderboard_highest_points = "CgkI2ZzGl84cEAIQEA";
    public const string achievement_100000_meters = "CgkI2ZzGl84cEAIQCg";
    public const string achievement_5000_meters = "CgkI2ZzGl84cEAIQAg";
    public const string achievement_1000000_points = "CgkI2ZzGl84cEAIQDw";
    public const string achievement_10000_meters = "CgkI2ZzGl84cEAIQAw";
}
