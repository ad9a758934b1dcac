namespace DorneRen.Core.Data.Trackers.Quantum.Interfaces
{
    using System;
    using DorneRen.Core.Data.Trackers.Quantum.Enums;

    /// <summary>
    /// I state.
    /// </summary>
    public interface IState : ICloneable, IComparable
    {
        /// <summary>
        /// Gets or sets the type of the state.
        /// </summary>
        /// <value>The type of the state.</value>
        StateType StateType { get; set; }
    }
}
