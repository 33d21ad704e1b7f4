// Stand-in for the WPF Toolkit: a column header of its data grid.
namespace Microsoft.Windows.Controls.Primitives
{
    public class DataGridColumnHeader : System.Windows.Controls.Primitives.DataGridColumnHeader
    {
    }
}
