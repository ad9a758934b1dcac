namespace DorneRen.Core.Data.Trackers.Quantum.Utils
{
    using System.ComponentModel;
    using System.Reflection;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;

    /// <summary>
    /// Utilities.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Gets the wire name of the event type: the Description of the member with the same
        /// number in <see cref="DorneRen.Core.Data.Quantum.Enums.EventType"/>.
        /// </summary>
        /// <returns>The event name.</returns>
        /// <param name="eventType">Event type.</param>
        public static string EventTypeToString(EventType eventType)
        {
            var wireType = (Data.Quantum.Enums.EventType)eventType;
            return typeof(Data.Quantum.Enums.EventType).GetField(wireType.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;
        }
    }
}
