using System;
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Interfaces;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Details a page view hands to its handler
    /// </summary>
    public class PageDetails : IEventContext
    {
        /// <summary>
        ///     Time the page began to render
        /// </summary>
        public DateTime? InitTimestamp { get; set; }

        /// <summary>
        ///     Status of the page
        /// </summary>
        public PageStatus PageStatus { get; set; }
    }
}
