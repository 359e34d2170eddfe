using System;
using System.Collections.Generic;

/// @cond DEV
namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event-based data that can be checked within a game
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events from either cache or the server.
        /// </summary>
        ///
        /// <param name="source">The data source to be used for fetching.</param>
        /// <param name="callback">Callback to be called when the event list is loaded.</param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the event with the given ID from either cache or the server.
        /// </summary>
        ///
        /// <param name="source">The data source to be used for fetching.</param>
        /// <param name="eventId">Identifier of the event to check.</param>
        /// <param name="callback">Callback to be called when the event is loaded.</param>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the number of steps towards achieving an event.
        /// </summary>
        ///
        /// <param name="eventId">Identifier of the event to increment.</param>
        /// <param name="stepsToIncrement">The number of steps to increment by.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }

    // <summary>
    // Represents the visibility of an Event
    // </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Values start at 1, so a default EventVisibility of 0 matches neither member. Explicit
        /// numbers keep the mapping fixed if members are added or reordered.
        /// </summary>
        Hidden = 1,
        Revealed = 2
    }
}
/// @endcond
