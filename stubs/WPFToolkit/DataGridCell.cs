// Stand-in for the WPF Toolkit: a cell of its data grid.
namespace Microsoft.Windows.Controls
{
    public class DataGridCell : System.Windows.Controls.DataGridCell
    {
    }
}
