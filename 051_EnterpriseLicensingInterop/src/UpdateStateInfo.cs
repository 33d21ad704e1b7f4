using System;

namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// The numeric values are explicit, which suggests they follow an external encoding.
    /// Renumbering them could change how a status is read.
    /// </summary>
    public enum ConsistencyStatus
    {
        Inconsistent = 0,
        Consistent = 1,
    };

    /// <summary>
    /// Describes an update package: whether its lists and keys agree, and when it was released.
    /// </summary>
    public struct UpdateStateInfo
    {
        /// <summary>
        /// Признак "согласованности" новых черных/белых списков и ключей. 
        /// </summary>
        public ConsistencyStatus Consistency { get; set; }

        /// <summary>
        /// Дата выпуска обновления.
        /// </summary>
        public DateTime ReleaseDate { get; set; }
    };
}
