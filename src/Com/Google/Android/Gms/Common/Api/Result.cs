/*
 * Contract for API results: each result exposes its Status through getStatus.
 */
using UnityEngine;
using GooglePlayGames.OurUtils;

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
        Status getStatus();
    }
}
