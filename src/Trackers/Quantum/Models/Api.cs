using Newtonsoft.Json;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     API call of the application
    /// </summary>
    public class Api : ModelBase
    {
        /// <summary>
        ///     API category
        /// </summary>
        [JsonProperty("apiCategory")]
        public string ApiCategory { get; set; }

        /// <summary>
        ///     API name
        /// </summary>
        [JsonProperty("apiName")]
        public string ApiName { get; set; }

        /// <summary>
        ///     Data center
        /// </summary>
        [JsonProperty("dataCenter")]
        public string DataCenter { get; set; }

        /// <summary>
        ///     Query parameters
        /// </summary>
        [JsonProperty("queryParameters")]
        public string QueryParameters { get; set; }

        /// <summary>
        ///     Reported headers
        /// </summary>
        [JsonProperty("reportedHeaders")]
        public string ReportedHeaders { get; set; }

        /// <summary>
        ///     Response code
        /// </summary>
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        /// <summary>
        ///     Service result
        /// </summary>
        [JsonProperty("serviceResult")]
        public string ServiceResult { get; set; }

        /// <summary>
        ///     Response text
        /// </summary>
        [JsonProperty("responseText")]
        public string ResponseText { get; set; }

        /// <summary>
        ///     Host
        /// </summary>
        [JsonProperty("host")]
        public string Host { get; set; }

        /// <summary>
        ///     Path
        /// </summary>
        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        ///     HTTP verb
        /// </summary>
        [JsonProperty("httpVerb")]
        public string HttpVerb { get; set; }

        /// <summary>
        ///     Trace ID
        /// </summary>
        [JsonProperty("traceId")]
        public string TraceId { get; set; }

        /// <summary>
        ///     Whether the response was cached
        /// </summary>
        [JsonProperty("apiCached")]
        public bool? ApiCached { get; set; }

        /// <summary>
        ///     Whether this call is a retry
        /// </summary>
        [JsonProperty("retry")]
        public bool? Retry { get; set; }

        /// <summary>
        ///     Whether the call will be retried
        /// </summary>
        [JsonProperty("willRetry")]
        public bool? WillRetry { get; set; }

        /// <summary>
        ///     Response time in ms
        /// </summary>
        [JsonProperty("responseTimeMs")]
        public int? ResponseTimeMs { get; set; }

        /// <summary>
        ///     Maximum retry count
        /// </summary>
        [JsonProperty("maxRetryCount")]
        public int? MaxRetryCount { get; set; }

        /// <summary>
        ///     Retry count
        /// </summary>
        [JsonProperty("retryCount")]
        public int? RetryCount { get; set; }

        /// <summary>
        ///     Response size
        /// </summary>
        [JsonProperty("responseSize")]
        public int? ReponseSize { get; set; }
    }
}
