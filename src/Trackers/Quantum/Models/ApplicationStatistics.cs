namespace DorneRen.Core.Data.Trackers.Quantum.Models
{
    /// <summary>
    ///     Application statistics of a visit; nothing fills it in this version
    /// </summary>
    public class ApplicationStatistics : ModelBase
    {
    }
}
