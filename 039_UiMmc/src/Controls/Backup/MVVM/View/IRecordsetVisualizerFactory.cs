/*
 * Factory abstraction that hands out IRecordsetVisualizer instances.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    public interface IRecordsetVisualizerFactory
    {
        IRecordsetVisualizer CreateRecordsetVisualizer();
    }
}
