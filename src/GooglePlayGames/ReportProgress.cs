/*
 * Delegate that reports progress for an id and passes a bool outcome to a callback.
 */
namespace GooglePlayGames
{
    using System;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
