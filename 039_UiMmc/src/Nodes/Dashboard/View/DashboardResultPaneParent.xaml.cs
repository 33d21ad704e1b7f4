/*
 * A user control that exposes the element assigned to PresentedContent through a registered
 * dependency property, so its XAML can bind to and display it.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Interaction logic for DashboardResultPaneParent.xaml
	/// </summary>
	public partial class DashboardResultPaneParent : UserControl
	{
		public static DependencyProperty PresentedContentProperty = DependencyProperty.Register(
			"PresentedContent", typeof(UIElement), typeof(DashboardResultPaneParent));

		public DashboardResultPaneParent()
		{
			InitializeComponent();
			// Taking the current thread culture's IETF tag makes bindings inside format dates and
			// numbers for that culture rather than the WPF default.
			Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.IetfLanguageTag);
		}

		public UIElement PresentedContent
		{
			get
			{
				return (UIElement)GetValue(PresentedContentProperty);
			}
			set
			{
				SetValue(PresentedContentProperty, value);
			}
		}
	}
}
