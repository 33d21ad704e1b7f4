// Stand-in for the MMC 3.0 SDK: the arguments of an action the user has triggered.
using System;

namespace Microsoft.ManagementConsole
{
    public sealed class ActionEventArgs : EventArgs
    {
    }
}
