namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    /// <summary>
    /// Makes the message boxes and recordset visualizers the backup views show.
    /// </summary>
    public interface IDialogFactory : IMessageBoxFactory, IRecordsetVisualizerFactory
    {
    }
}
