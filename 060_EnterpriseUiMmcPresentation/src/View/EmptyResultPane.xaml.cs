/*
 * Code-behind whose constructor only loads the pane's XAML-defined content.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed partial class EmptyResultPane : UserControl
	{
	    public EmptyResultPane()
	    {
	        InitializeComponent();
	    }
	}
}
