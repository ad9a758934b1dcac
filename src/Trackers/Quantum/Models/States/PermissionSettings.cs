namespace DorneRen.Core.Data.Trackers.Quantum.Models.States
{
    /// <summary>
    ///     Permission settings; nothing fills them in this version
    /// </summary>
    public class PermissionSettings : ModelBase
    {
    }
}
