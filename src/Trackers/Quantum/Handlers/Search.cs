namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    using System;
    using System.Runtime.InteropServices;
    using DorneRen.Core.Data.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Constants;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;
    using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
    using DorneRen.Core.Data.Trackers.Quantum.Managers;
    using DorneRen.Core.Data.Trackers.Quantum.Models;
    using DorneRen.Core.Data.Trackers.Quantum.Models.States;
    using DorneRen.Core.Data.Trackers.Quantum.Utils;

    /// <summary>
    /// Handles the Searched and SearchClosed events.
    /// </summary>
    /// <seealso cref="DorneRen.Core.Data.Trackers.Quantum.Handlers.HandlerBase" />
    /// <seealso cref="DorneRen.Core.Data.Trackers.Quantum.Interfaces.IHandler" />
    public class Search : HandlerBase, IHandler
    {
        /// <summary>
        /// Chosen once at construction, so one instance always handles either Searched or
        /// SearchClosed, never both.
        /// </summary>
        private bool searchClosed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Search"/> class.
        /// </summary>
        public Search()
            : base()
        {
            // Nothing to do here
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Search"/> class.
        /// </summary>
        /// <param name="stateManager">State manager.</param>
        /// <param name="searchClosed">if set to <c>true</c> [search closed].</param>
        /// <param name="context">Context</param>
        public Search(StateManager stateManager, bool searchClosed, Context context)
            : base(stateManager, context)
        {
            this.searchClosed = searchClosed;
        }

        /// <summary>
        /// Sets the state.
        /// </summary>
        /// <param name="quantumEvent">Quantum event.</param>
        public void SetState(QuantumEvent quantumEvent)
        {
            // Search state is read from and written back through this instance, so a Search
            // created here persists once the state manager stores it.
            StateDetails currentState = this.CreateStateInstance(null);

            if (!this.searchClosed)
            {
                // We only need to do this for the Search event, not the SearchClosed event
                if (currentState.Search == null)
                {
                    // A SearchID is made only when no search is active, so repeated searches in
                    // one session keep the same ID until a SearchClosed removes the search state.
                    currentState.Search = new Models.States.Search
                    {
                        SearchID = Guid.NewGuid().ToString()
                    };
                }

                // Each field is overwritten on every Searched event; a key missing from options
                // replaces the earlier value with whatever GetSafeValue returns for it.
                currentState.Search.QueryID = (string)this.GetSafeValue("searchQueryId", quantumEvent.options);
                // The cast throws InvalidCastException if the option holds a boxed value that is
                // not an int, such as a long or a string.
                currentState.Search.ResultsMs = (int?)this.GetSafeValue("searchResultsMs", quantumEvent.options);
                currentState.Search.Text = (string)this.GetSafeValue("searchText", quantumEvent.options);
                currentState.Search.SearchType = (string)this.GetSafeValue("searchType", quantumEvent.options);
                currentState.Search.SearchResultCount = (int?)this.GetSafeValue("searchElem", quantumEvent.options);
                // The option must be an array of dictionaries; a List or another collection type
                // fails this cast.
                currentState.Search.SearchResults = Models.SearchResult.LoadFromDictionaries(
                    (System.Collections.Generic.Dictionary<string, object>[])this.GetSafeValue("searchResults", quantumEvent.options));
            }
            else
            {
                // This writes into the caller's options dictionary, so GetMessage later reports
                // the close as user triggered.
                quantumEvent.options["msgTriggeredBy"] = "user";

                // The search lives in the state, so clearing it there closes it for every later
                // message and lets the next search take a new SearchID.
                currentState.Search = null;
            }

            // This should happen for both Search and SearchClosed
            this.stateManager.SetState(currentState);

            // Set the quantumEvent.State to the currentState as a clone
            quantumEvent.SetState((StateDetails)currentState.Clone());

            // Set the visit
            quantumEvent.Visit = this.CreateVisitInstance(this.context);
        }

        /// <summary>
        /// Gets the message representing this event.
        /// </summary>
        /// <returns>the message</returns>
        /// <param name="quantumEvent">Quantum event.</param>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            QuantumMessage quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new Models.MessageDetails
                {
                    Message = new Models.Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = (string)this.GetSafeValue("msgTriggeredBy", quantumEvent.options),
                        Cateogry = "navigation",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name
                    },
                    State = (StateDetails)quantumEvent.GetState(StateType.StateDetails),
                    Operation = new Models.Operation
                    {
                        OperationType = (string)this.GetSafeValue("opType", quantumEvent.options)
                    }
                }
            };

            // Runs after the message is fully built, so whatever ProcessMessage reads or adds sees
            // the final fields.
            this.ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
