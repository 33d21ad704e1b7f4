// Stand-in for the WPF Toolkit: a row of its data grid.
namespace Microsoft.Windows.Controls
{
    public class DataGridRow : System.Windows.Controls.DataGridRow
    {
    }
}
