/*
 * Callback contract: onResult receives a finished result whose type implements Result.
 */
using UnityEngine;
using GooglePlayGames.OurUtils;

namespace Com.Google.Android.Gms.Common.Api
{
    public interface ResultCallback<R> where R : Result
    {
        void onResult(R arg_Result_1);
    }
}
