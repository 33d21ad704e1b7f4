/*
 * Contract with a current StreamWriter, RollIfNecessary returning a writer, Update, and an
 * AfterRoll event.
 */
using System;
using System.IO;

namespace Enterprise.Logging.TraceListeners {
    public interface IFileRoller {
        StreamWriter Writer { get; }

        StreamWriter RollIfNecessary();
        void Update();
        event EventHandler<AfterRollEventArgs> AfterRoll;
    }
}
