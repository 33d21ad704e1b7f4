/*
 * Starts a process and returns it, taking a callback for when it exits.
 */
using System;
using System.Diagnostics;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public interface IServiceProcessStarter
    {
        Process Start(Action onProcessExited);
    }
}
