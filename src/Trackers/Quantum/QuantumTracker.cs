namespace DorneRen.Core.Data.Trackers.Quantum
{
    using System;
    using System.Collections.Generic;
    using DorneRen.Core.Data.Enums;
    using DorneRen.Core.Data.EventHandlers;
    using DorneRen.Core.Data.Interfaces;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Handlers;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Models.States;

    /// <summary>
    /// Tracker that routes each event to its handler and dispatches the package it builds.
    /// </summary>
    public class QuantumTracker : ITracker
    {
        /// <summary>
        /// Application context
        /// </summary>
        private readonly Context context;

        /// <summary>
        /// States of this visit
        /// </summary>
        private readonly StateManager stateManager = new StateManager();

        /// <summary>
        /// Number of the last event
        /// </summary>
        private int sequenceNumber;

        /// <summary>
        /// Time of the last event, or of the visit start before the first
        /// </summary>
        private DateTime lastEventTimestamp;

        /// <summary>
        /// Occurs when a package is dispatched.
        /// </summary>
        public event DispatchEventHandler Dispatched;

        /// <summary>
        /// Initializes the connector and starts a visit with the device, connection and
        /// application states that every handler reads.
        /// </summary>
        /// <param name="context">The application context.</param>
        public QuantumTracker(Context context)
        {
            this.context = context;
            context.Connector.Context = context;
            context.Connector.Initialize();

            this.lastEventTimestamp = DateTime.Now;
            this.stateManager.SetState(new VisitDetails
            {
                VisitID = Guid.NewGuid().ToString(),
                AppSessionID = Guid.NewGuid().ToString(),
                StartTimestamp = this.lastEventTimestamp
            });
            this.stateManager.SetState(new Device(context));
            this.stateManager.SetState(new Connection(context));
            this.stateManager.SetState(new ApplicationDetails(context));
        }

        /// <summary>
        /// Tracks the specified event case.
        /// </summary>
        public void Track(EventCase eventCase, string traceId, Dictionary<string, object> options)
        {
            this.Dispatch(new QuantumEvent(eventCase.EventType, eventCase, options, this.context), traceId);
        }

        /// <summary>
        /// Tracks a page view with its status.
        /// </summary>
        public void SetPage(EventCase eventCase, string traceId, PageStatus pageStatus, Dictionary<string, object> options)
        {
            this.Dispatch(new QuantumEvent(eventCase.EventType, eventCase, options, this.context)
            {
                EventContext = new PageDetails { InitTimestamp = DateTime.Now, PageStatus = pageStatus }
            }, traceId);
        }

        /// <summary>
        /// Tracks an error with its code and message.
        /// </summary>
        public void SendError(string errorCode, string errorMessage)
        {
            this.Track(new EventCase { Name = "error", EventType = EventType.Error }, null, new Dictionary<string, object>
            {
                { "appErrorCode", errorCode },
                { "appErrorMessage", errorMessage }
            });
        }

        /// <summary>
        /// Drops the subscribers of Dispatched.
        /// </summary>
        public void Dispose()
        {
            this.Dispatched = null;
        }

        /// <summary>
        /// Numbers the event, lets its handler set the state and build the message, and
        /// dispatches the package; a null message dispatches nothing.
        /// </summary>
        private void Dispatch(QuantumEvent quantumEvent, string traceId)
        {
            quantumEvent.SequenceNumber = ++this.sequenceNumber;
            quantumEvent.TimeSinceLastEventMs = (int)(quantumEvent.Timestamp - this.lastEventTimestamp).TotalMilliseconds;
            this.lastEventTimestamp = quantumEvent.Timestamp;

            IHandler handler = HandlerBase.GetHandler(this.stateManager, this.context, quantumEvent.EventType) ?? new Default(this.stateManager);
            handler.SetState(quantumEvent);
            QuantumMessage message = handler.GetMessage(quantumEvent);
            if (message == null)
            {
                return;
            }

            var package = new Package(traceId) { Visit = quantumEvent.Visit };
            package.AddMessage(message.MessageDetails);
            this.Dispatched?.Invoke(this, new DispatchEventArgs { Package = package });
        }
    }
}
