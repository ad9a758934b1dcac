namespace DorneRen.Core.Data.Trackers.Quantum.Enums
{
    /// <summary>
    /// Modal type.
    /// </summary>
    public enum ModalType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// View.
        /// </summary>
        View = 1,

        /// <summary>
        /// Cancel.
        /// </summary>
        Cancel = 2,

        /// <summary>
        /// Close.
        /// </summary>
        Close = 3
    }
}
