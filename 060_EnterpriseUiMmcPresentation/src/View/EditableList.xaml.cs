/*
 * Code-behind for a list control whose input template, item template and button set are settable
 * dependency properties. Pressing Delete acts as a click on the remove button while that button is
 * enabled.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Input;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed partial class EditableList
	{
		public static readonly DependencyProperty InputTemplateProperty =
			DependencyProperty.Register("InputTemplate", typeof(DataTemplate), typeof(EditableList));

		public static readonly DependencyProperty ListItemTemplateProperty =
			DependencyProperty.Register("ListItemTemplate", typeof(DataTemplate), typeof(EditableList));

		/// <summary>
		/// Defaults to EditableListButtons.All when no value is set.
		/// </summary>
		public static readonly DependencyProperty ButtonsProperty =
			DependencyProperty.Register("Buttons", typeof(EditableListButtons), typeof(EditableList),
				new PropertyMetadata { DefaultValue = EditableListButtons.All });

		public EditableList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A plain CLR property forwarding to the buttonsPanel element from markup, so it cannot be
		/// a binding target.
		/// </summary>
		public object ButtonsPanelContent
		{
			get { return buttonsPanel.Content; }
			set { buttonsPanel.Content = value; }
		}

		public DataTemplate InputTemplate
		{
			get { return (DataTemplate)GetValue(InputTemplateProperty); }
			set { SetValue(InputTemplateProperty, value); }
		}

		public DataTemplate ListItemTemplate
		{
			get { return (DataTemplate)GetValue(ListItemTemplateProperty); }
			set { SetValue(ListItemTemplateProperty, value); }
		}

		public EditableListButtons Buttons
		{
			get { return (EditableListButtons)GetValue(ButtonsProperty); }
			set { SetValue(ButtonsProperty, value); }
		}

		private void OnPreviewKeyDown(object sender, KeyEventArgs args)
		{
			if (args.Key == Key.Delete && RemoveButton.IsEnabled)
			{
				// The peer's Invoke pattern raises the button's Click as a user click would, so
				// the same handler or command runs.
				var peer = new ButtonAutomationPeer(RemoveButton);
				var invoker = Guard.GetNotNull((IInvokeProvider)peer.GetPattern(PatternInterface.Invoke), "invoker");
				invoker.Invoke();
				// Marks Delete as handled so the key does not go on to the element that has focus.
				args.Handled = true;
				return;
			}

			args.Handled = false;
		}
	}
}
