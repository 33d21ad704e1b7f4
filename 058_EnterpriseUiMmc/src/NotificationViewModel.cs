/*
 * Plain data pair of message text and message box icon.
 */
using System.Windows.Forms;

namespace Enterprise.Ui.Mmc
{
    public sealed class NotificationViewModel
    {
        public string Text { get; set; }

        public MessageBoxIcon Icon { get; set; }
    }
}
