namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Members start at 1, so default(EventVisibility), which is 0, matches no named value.
    /// IncrementEvent takes a uint, so steps can never be negative.
    /// </summary>
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }

    /// <summary>
    /// Client for fetching and incrementing event data.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetch all events for a given player.
        /// </summary>
        /// <param name="source">Source to fetch from.</param>
        /// <param name="callback">The callback to invoke when a response is received.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a specified event for a given player.
        /// <param name="source">Source to fetch from.</param>
        /// <param name="eventId">The event's id.</param>
        /// <param name="callback">The callback to invoke when the response is received.</param> </summary>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event
        /// <param name="eventId">The event's id.</param>
        /// <param name="stepsToIncrement">How much to increment the event by.</param> </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
