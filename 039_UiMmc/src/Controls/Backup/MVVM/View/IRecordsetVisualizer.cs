/*
 * Displays a DataTable with a title and description, either in Simple form or as a grouped
 * property grid, as VisualizingStyle selects.
 */
using System.Data;

namespace Ui.Mmc.Controls.Backup.MVVM.View
{
    public enum RecordsetVisualizingStyle
    {
        Simple,
        GroupedPropertyGrid
    }

    public interface IRecordsetVisualizer
    {
        string Title { get; set; }
        string Description { get; set; }
        DataTable Recordset { get; set; }
        RecordsetVisualizingStyle VisualizingStyle { get; set; }

        void Show();
    }
}
