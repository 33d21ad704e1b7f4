/*
 * Contract for writing a message supplied as a deferred string factory.
 */
using System;

namespace Enterprise.Logging.Aop {
    public interface IVerboseLogger {
        void Write(Func<string> messageCreator);
    }
}
