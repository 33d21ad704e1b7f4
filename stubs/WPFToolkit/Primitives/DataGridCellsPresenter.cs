// Stand-in for the WPF Toolkit: the panel of a data grid row that holds its cells.
namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridCellsPresenter : System.Windows.Controls.Primitives.DataGridCellsPresenter
    {
    }
}
