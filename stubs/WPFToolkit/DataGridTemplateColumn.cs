// Stand-in for the WPF Toolkit: a template column of its data grid, the framework's own under the toolkit's name.
namespace Microsoft.Windows.Controls
{
    public class DataGridTemplateColumn : System.Windows.Controls.DataGridTemplateColumn
    {
    }
}
