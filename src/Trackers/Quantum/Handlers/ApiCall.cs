using DorneRen.Core.Data.Trackers.Quantum.Enums;
using DorneRen.Core.Data.Trackers.Quantum.Interfaces;
using DorneRen.Core.Data.Trackers.Quantum.Managers;
using DorneRen.Core.Data.Trackers.Quantum.Models;
using DorneRen.Core.Data.Trackers.Quantum.Models.States;
using DorneRen.Core.Data.Trackers.Quantum.Utils;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Handlers
{
    /// <summary>
    /// Handles API calls: keeps the current state, and reports the call from the appApi options.
    /// </summary>
    public class ApiCall : HandlerBase, IHandler
    {
        public ApiCall() { }

        public ApiCall(StateManager stateManager, Context context)
            : base(stateManager, context)
        {
        }

        public void SetState(QuantumEvent quantumEvent)
        {
            StateDetails newState = base.CreateStateInstance();

            stateManager.SetState(newState);
            quantumEvent.SetState((StateDetails)newState.Clone());
            quantumEvent.Visit = CreateVisitInstance(context);
        }

        /// <summary>
        /// Category and trigger are fixed; the API details, success and type come from options.
        /// </summary>
        public QuantumMessage GetMessage(QuantumEvent quantumEvent)
        {
            var quantumMessage = new QuantumMessage(quantumEvent)
            {
                MessageDetails = new MessageDetails
                {
                    Message = new Message
                    {
                        Name = Utilities.EventTypeToString(quantumEvent.EventType),
                        TriggeredBy = "application",
                        Cateogry = "api",
                        Timestamp = quantumEvent.Timestamp,
                        SequenceNumber = quantumEvent.SequenceNumber,
                        EventCaseID = quantumEvent.EventCase.Name,
                        Feature = ((Models.States.Feature)quantumEvent.GetState(StateType.Feature))
                    },
                    State = ((StateDetails)quantumEvent.GetState(StateType.StateDetails)),
                    Application = new Application
                    {
                        Api = new Api
                        {
                            ApiCached = (bool?)GetSafeValue("appApiCached", quantumEvent.options),
                            ApiCategory = (string)GetSafeValue("appApiCat", quantumEvent.options),
                            ApiName = (string)GetSafeValue("appApiName", quantumEvent.options),
                            DataCenter = (string)GetSafeValue("appApiDataCenter", quantumEvent.options),
                            QueryParameters = (string)GetSafeValue("appApiQueryParameters", quantumEvent.options),
                            ReportedHeaders = (string)GetSafeValue("apiReportedHeaders", quantumEvent.options),
                            ResponseCode = (string)GetSafeValue("appApiResponseCode", quantumEvent.options),
                            ServiceResult = (string)GetSafeValue("appApiServiceResult", quantumEvent.options),
                            ResponseText = (string)GetSafeValue("appApiResponseText", quantumEvent.options),
                            ResponseTimeMs = (int?)GetSafeValue("appApiResponseTimeMs", quantumEvent.options),
                            Host = (string)GetSafeValue("appApiHost", quantumEvent.options),
                            Path = (string)GetSafeValue("appApiPath", quantumEvent.options),
                            HttpVerb = (string)GetSafeValue("appApiHttpVerb", quantumEvent.options),
                            MaxRetryCount = (int?)GetSafeValue("appApiRetryCnt", quantumEvent.options),
                            TraceId = (string)GetSafeValue("appApiTraceId", quantumEvent.options),
                            ReponseSize = (int?)GetSafeValue("appApiResponseSize", quantumEvent.options),
                            Retry = (bool?)GetSafeValue("appApiRetry", quantumEvent.options),
                            RetryCount = (int?)GetSafeValue("appApiRetryCnt", quantumEvent.options),
                            WillRetry = (bool?)GetSafeValue("appApiWillRetry", quantumEvent.options)
                        }
                    },
                    Operation = new Operation
                    {
                        Success = (bool?)GetSafeValue("opSuccess", quantumEvent.options),
                        OperationType = (string)GetSafeValue("opType", quantumEvent.options)
                    }
                }
            };

            quantumMessage.MessageDetails.Message.Context = (string) GetSafeValue("msgContext", quantumEvent.options);

            ProcessMessage(quantumMessage);

            return quantumMessage;
        }
    }
}
