/*
 * Saver that does nothing: validation always succeeds, and Save stores nothing.
 */
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;

namespace Enterprise.Configuration
{
    public sealed class NullSubsetSaver : ISubsetSaver
    {
        public bool Validate() { return true; }

        public void Save() { }
    }
}
