namespace DorneRen.Core.Data.Interfaces
{
    using System.Collections.Generic;
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.EventHandlers;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Models;

    /// <summary>
    /// Tracker that records analytics events.
    /// </summary>
    public interface ITracker
    {
        /// <summary>
        /// Occurs when message dispatched.
        /// </summary>
        event DispatchEventHandler Dispatched;

        /// <summary>
        /// Tracks the specified event case.
        /// </summary>
        /// <param name="eventCase">The event case.</param>
        /// <param name="traceId">The trace identifier.</param>
        /// <param name="options">The options.</param>
        void Track(EventCase eventCase, string traceId, Dictionary<string, object> options);

        /// <summary>
        /// Sets the page.
        /// </summary>
        /// <param name="eventCase">The event case.</param>
        /// <param name="traceId">The trace identifier.</param>
        /// <param name="pageStatus">The page status.</param>
        /// <param name="options">The options.</param>
        void SetPage(EventCase eventCase, string traceId, PageStatus pageStatus, Dictionary<string, object> options);

        /// <summary>
        /// Sends the error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorMessage">The error message.</param>
        void SendError(string errorCode, string errorMessage);

        /// <summary>
        /// Dispose of this object
        /// </summary>
        void Dispose();
    }
}
