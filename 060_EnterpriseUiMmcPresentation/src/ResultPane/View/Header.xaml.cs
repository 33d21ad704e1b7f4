using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane.View
{
	/// <summary>
	/// Interaction logic for Header.xaml
	/// </summary>
	public sealed partial class Header : UserControl
	{
		/// <summary>
		/// Save and cancel buttons bound to the SaveCommand and CancelCommand of the DataContext.
		/// </summary>
		public Header()
		{
			InitializeComponent();
		} //ctor
			
	} //Header
} //ns
