/*
 * Event arguments carrying the Type of a configuration subset that changed; the constructor
 * rejects a null type through Guard, so SubsetType is always set.
 */
namespace Enterprise.Configuration.ClientHolder.Interfaces
{
    using System;

    using Enterprise.Common;

    public sealed class SubsetChangedEventArgs : EventArgs
    {
        public SubsetChangedEventArgs(Type subsetType)
        {
            Guard.CheckNotNull(subsetType, "subsetType");

            SubsetType = subsetType;
        }

        public Type SubsetType { get; private set; }
    }
}
