/*
 * User control that hosts any UIElement through the PresentedContent dependency property and takes
 * its language from the current thread culture.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane.View
{
	/// <summary>
	/// Interaction logic for ResultPaneParent.xaml
	/// </summary>
	public sealed partial class ResultPaneParent : UserControl
	{
		public ResultPaneParent()
		{
			InitializeComponent();
			// Without this the control would keep the WPF default language en-US, so formatting
			// inside its bindings would ignore the thread culture.
			Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.IetfLanguageTag);
		} //ctor

		public static readonly DependencyProperty PresentedContentProperty =
			DependencyProperty.Register("PresentedContent", typeof(UIElement), typeof(ResultPaneParent));

		public   UIElement PresentedContent
		{
			get { return (UIElement)GetValue(PresentedContentProperty); }
			set { SetValue(PresentedContentProperty, value); }
		}
	} //ResultPaneParent
} //ns
