/*
 * A Result that also carries the loaded PlayerStats, so status and stats arrive together.
 */
using UnityEngine;
using GooglePlayGames.OurUtils;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResult : Result
    {
        PlayerStats getPlayerStats();
    }
}
