// Stand-in for the MMC 3.0 SDK: the help file of a snap-in.
using System;

namespace Microsoft.ManagementConsole
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInHelpTopicAttribute : Attribute
    {
        public SnapInHelpTopicAttribute(string helpTopic)
        {
            HelpTopic = helpTopic;
        }

        public string HelpTopic { get; private set; }

        /// <summary>
        /// The help file path is relative to the snap-in assembly's folder.
        /// </summary>
        public bool ApplicationBaseRelative { get; set; }
    }
}
