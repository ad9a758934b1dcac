using DorneRen.Core.Data.Models;

namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Base of the models, keeping the context they were built from
    /// </summary>
    public class ModelBase
    {
        /// <summary>
        ///     Context the model was built from; never serialized
        /// </summary>
        protected Context context;

        /// <summary>
        ///     Empty constructor
        /// </summary>
        public ModelBase()
        {
        }

        /// <summary>
        ///     Overloaded constructor
        /// </summary>
        public ModelBase(Context context)
        {
            this.context = context;
        }
    }
}
