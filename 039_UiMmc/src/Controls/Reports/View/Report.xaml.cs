/*
 * Code-behind for the report view, which only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Controls.Reports.View
{
	public partial class Report : UserControl
	{
		public Report()
		{
			InitializeComponent();
		}
	}
}
