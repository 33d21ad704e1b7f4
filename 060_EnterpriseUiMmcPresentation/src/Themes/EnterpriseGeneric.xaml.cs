/*
 * Handles events of a selector that displays an InPlaceDialog's summary inside a resource
 * dictionary template. On load, the selector's only item is set to the dialog's summary and kept
 * in step through SummaryChanged. Opening the drop-down runs the dialog's prepare-for-editing
 * command, and closing it calls OnDropdownClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.Themes
{
	/// <summary>
	/// Interaction logic for EnterpriseGeneric.xaml
	/// </summary>
	public sealed partial class EnterpriseGeneric : ResourceDictionary
	{
		#region Handling of DialogHost events
		/// <summary>
		/// A selector whose templated parent is not an InPlaceDialog is left as it is.
		/// </summary>
		private void OnDialogHostLoaded ( object sender, RoutedEventArgs e )
		{
			var hostingCombo = (Selector) sender;
			var inPlaceDialog = hostingCombo.TemplatedParent as InPlaceDialog;

			if ( inPlaceDialog == null ) {
				return;
			} //if

			RefreshSummary ( hostingCombo, inPlaceDialog.Summary );
			// The lambda captures hostingCombo, so each later SummaryChanged replaces the
			// selector's item with args.NewValue.
			inPlaceDialog.SummaryChanged += ( ctl, args ) => RefreshSummary ( hostingCombo, args.NewValue );
		} //OnDialogHostLoaded

		private void OnDialogHostDropDownOpened ( object sender, EventArgs e )
		{
			var fwe = sender as FrameworkElement;
			if ( fwe == null ) {
				return;
			} //if

			// If TemplatedParent is null or holds no command, ExecuteControlCommand simply does
			// nothing.
			ExecuteControlCommand ( fwe.TemplatedParent, InPlaceDialog.PrepareForEditingCommandProperty );
		} //OnDialogHostDropDownOpened

		/// <summary>
		/// Reads an ICommand from the given property of the object and executes it with that object
		/// as the parameter. A null object or a non-command value means nothing runs.
		/// </summary>
		private static void ExecuteControlCommand ( DependencyObject dependencyObject, DependencyProperty commandProperty )
		{
			Guard.CheckNotNull ( commandProperty, "commandProperty" );

			if ( dependencyObject == null ) {
				return;
			} //if
			var command = dependencyObject.GetValue ( commandProperty ) as ICommand;

			if ( command == null ) {
				return;
			} //if
			command.Execute ( dependencyObject );
		} //ExecuteControlCommand

		/// <summary>
		/// Clearing first keeps exactly one item, and selecting it makes the new summary the
		/// displayed value.
		/// </summary>
		private static void RefreshSummary ( Selector hostingCombo, string newSummary )
		{
			hostingCombo.Items.Clear ();
			hostingCombo.Items.Add ( newSummary );
			hostingCombo.SelectedItem = newSummary;
		} //RefreshSummary

		private void OnDialogHostDropDownClosed ( object sender, EventArgs e )
		{
			// Unlike the opening handler, closing throws ArgumentException when the sender or its
			// templated parent has the wrong type.
			var fwe = Guard.GetNotNull ( sender as FrameworkElement, () => new ArgumentException ( "sender is not FrameworkElement" ) );
			var inPlaceDialog = Guard.GetNotNull ( fwe.TemplatedParent as InPlaceDialog, () => new ArgumentException ( "sender.TemplatedParent must be an instance of InPlaceDialog" ) );
			inPlaceDialog.OnDropdownClose ();
		} //OnDialogHostDropDownClosed
		#endregion
	} //EnterpriseGeneric
} //ns
