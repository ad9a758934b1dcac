using Newtonsoft.Json;
using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Environment the app runs in
    /// </summary>
    public class Environment : ModelBase
    {
        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public Environment(Context context) : base(context)
        {
            EnvironmentName = (string)context.GetTagValue(Data.Enums.TagType.EnvironmentName);
        }

        /// <summary>
        ///     Environment name
        /// </summary>
        [JsonProperty("environmentName")]
        public string EnvironmentName { get; set; }
    }
}
