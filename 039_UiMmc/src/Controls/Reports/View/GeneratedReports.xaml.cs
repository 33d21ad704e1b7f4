/*
 * Code-behind for the generated reports view, which only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ui.Mmc.Controls.Reports.View
{
	public partial class GeneratedReports : UserControl
	{
		public GeneratedReports()
		{
			InitializeComponent();
		}
	}
}
