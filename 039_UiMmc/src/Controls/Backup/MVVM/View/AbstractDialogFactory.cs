/*
 * Abstract dialog factory whose subclasses choose the concrete message box and recordset
 * visualizer to create.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View {
    
    public abstract class AbstractDialogFactory : IDialogFactory {
	#region IMessageBoxFactory Members

	public abstract IMessageBox CreateMessageBox();

	#endregion

	#region IRecordsetVisualizerFactory Members

	public abstract IRecordsetVisualizer CreateRecordsetVisualizer();

	#endregion
	}

    
}
