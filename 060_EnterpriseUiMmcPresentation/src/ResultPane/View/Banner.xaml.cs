using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane.View
{
	/// <summary>
	/// Interaction logic for Banner.xaml
	/// </summary>
	public sealed partial class Banner : UserControl
	{
		/// <summary>
		/// Holds the node banner above the header in the result pane frame.
		/// </summary>
		public Banner()
		{
			InitializeComponent();
		} //ctor

	} //Banner
} //ns
