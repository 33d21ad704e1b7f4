/*
 * Code-behind for the HTML viewer control; it only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting
{
	public sealed partial class HtmlViewer
	{
		public HtmlViewer()
		{
			InitializeComponent();
		}
		
	}
}
