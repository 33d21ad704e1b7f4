/*
 * Factory abstraction that hands out IMessageBox instances.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    public interface IMessageBoxFactory
    {
        IMessageBox CreateMessageBox();
    }
}
