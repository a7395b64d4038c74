/*
 * Declares the stats API: loadPlayerStats takes a client and a bool flag and returns a pending
 * result to await.
 */
using UnityEngine;
using GooglePlayGames.OurUtils;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(
                GoogleApiClient arg_GoogleApiClient_1,
                bool arg_bool_2);
    }
}
