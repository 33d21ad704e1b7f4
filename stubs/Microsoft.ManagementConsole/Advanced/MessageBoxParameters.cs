// Stand-in for the MMC 3.0 SDK: what a console message box shows.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    public sealed class MessageBoxParameters
    {
        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxButtons Buttons { get; set; }

        public MessageBoxIcon Icon { get; set; }

        public MessageBoxDefaultButton DefaultButton { get; set; }

        public MessageBoxOptions Options { get; set; }
    }
}
