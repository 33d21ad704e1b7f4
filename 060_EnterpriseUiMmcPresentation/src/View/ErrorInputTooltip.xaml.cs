/*
 * Tooltip code-behind whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed partial class ErrorInputTooltip : ToolTip
	{
		public ErrorInputTooltip()
		{
			InitializeComponent();
		}
	}
}
