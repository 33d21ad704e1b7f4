/*
 * Message box abstraction with caption and text, shown plainly or as a yes/no confirmation.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    public interface IMessageBox
    {
        string Message { get; set; }
        string Caption { get; set; }

        bool Confirm();
        void Show();
    }
}
