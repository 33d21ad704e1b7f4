// Stand-in for the MMC 3.0 SDK: a view that shows a Windows Forms control of the given type.
using System;

namespace Microsoft.ManagementConsole
{
    public sealed class FormViewDescription : ViewDescription
    {
        public FormViewDescription(Type controlType)
        {
            ControlType = controlType;
            ViewType = typeof(FormView);
        }

        internal Type ControlType { get; private set; }
    }
}
