/*
 * Pairs Update, which returns a ResultCode, with Rollback, plus inherited status events and
 * disposal.
 */
using Updater.BusinessRules.Interfaces;

namespace Updater.BusinessRules
{
    using System;

    public interface IUpdateController
        : IUpdateEvents, IDisposable
    {
        ResultCode Update();
        void Rollback();
    }
}
