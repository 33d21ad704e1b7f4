/*
 * Extension helpers for walking WPF trees. They search down the visual tree for a typed child and
 * walk upward through content, logical and visual parents. They also run a one-shot callback once
 * an ItemsControl has generated its item containers, and look up a cell in a toolkit DataGrid by
 * column and row index. GetCell builds on FindChild, and HasDirectOrIndirectParentOfType builds on
 * TryFindParent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation
{
	[CLSCompliant(true)]
	public static class WpfHelper
	{
		/// <summary>
		/// Depth-first, pre-order search that also tests parent itself. An element of type T ends
		/// the search of its branch. It is returned when the name is empty, when it matches, or
		/// when the element is not a FrameworkElement. Otherwise null comes back and its
		/// descendants are never examined. A null parent returns null.
		/// </summary>
		public static T FindChild < T > ( this DependencyObject parent, string childName ) where T : DependencyObject
		{
			if ( parent == null ) {
				return null;
			} //if

			// if object type matches search for name
			if ( parent is T ) {
				// Example: searching for a TextBox named "b" under a Grid holding TextBox "a" and
				// then TextBox "b" returns null for "a", so the loop goes on and returns "b".
				if ( !string.IsNullOrEmpty ( childName ) ) {
					var element = parent as FrameworkElement;

					if ( element != null && element.Name != childName ) {
						return null;
					} //if
				}

				return parent as T;
			}

			// Children come only from VisualTreeHelper, so logical-only children are not visited,
			// and the first match in child order wins.
			int count = VisualTreeHelper.GetChildrenCount ( parent );

			// recurse to child otherwise
			for ( int i = 0; i < count; i++ ) {
				var child = FindChild < T > ( VisualTreeHelper.GetChild ( parent, i ), childName );

				if ( child != null ) {
					return child;
				} //if
			} //for

			return null;
		}

		public static T FindChild < T > ( this DependencyObject parent ) where T : DependencyObject
		{
			// An empty name skips the name check, so the first T found in depth-first order is
			// returned.
			return WpfHelper.FindChild<T> ( parent, string.Empty );
		}

		/// <summary>
		/// Self-detaching listener. The generator's StatusChanged handler list keeps the instance
		/// alive after SignupForContainer returns. It stays attached until containers are
		/// generated, then detaches and runs the action.
		/// </summary>
		private sealed class ItemContainersGeneratedEventProcessor
		{
			private readonly ItemContainerGenerator _generator;
			private readonly Action _action;

			private ItemContainersGeneratedEventProcessor ( ItemContainerGenerator generator, Action action )
			{
				_generator = generator;
				_action = action;

				generator.StatusChanged += ContainersGenerated;
			} //ctor

			public static void SignupForContainer ( ItemContainerGenerator generator, Action action )
			{
				var processor = new ItemContainersGeneratedEventProcessor ( generator, action );
			} //SignupForContainer

			private void ContainersGenerated ( object unused1, EventArgs unused2 )
			{
				// StatusChanged also fires for other statuses, such as GeneratingContainers; those
				// are skipped so the action waits for ContainersGenerated.
				if ( _generator.Status != GeneratorStatus.ContainersGenerated ) {
					return;
				} //if

				// Detaching before invoking keeps this instance from running the action twice,
				// even if the action starts another generation.
				_generator.StatusChanged -= ContainersGenerated;
				_action.Invoke ();
			} //ContainersGenerated

		} //ItemContainersGeneratedEventProcessor

		/// <summary>
		/// Subscribes to the ItemContainerGenerator.StatusChanged event of the ItemsControl.
		/// Once the containers are ready, the specified action is invoked.
		/// </summary>
		public static void ExecuteWhenItemContainersGenerated ( this ItemsControl itemsControl, Action action )
		{
			AdvancedGuard.CheckValuesNotNull ( itemsControl, action );
			var generator = Guard.GetNotNull ( itemsControl.ItemContainerGenerator, () => new ContractViolationException ( "ItemsControl does not provide a valid ItemContainerGenerator" ) );
			// If the status does not change again after subscribing, for example when containers
			// already exist, the action waits for the next ContainersGenerated transition.
			ItemContainersGeneratedEventProcessor.SignupForContainer ( generator, action );
		} //ExecuteWhenItemContainersGenerated

		/// <summary>
		/// Returns the parent of the specified dependency object. Returns null if no parent found.
		/// </summary>
		public static DependencyObject GetParentObject ( this DependencyObject child )
		{
			// Checks a ContentElement's content parent, then its logical parent, and returns
			// either result without calling VisualTreeHelper.GetParent, which throws for objects
			// that are not visuals. A FrameworkElement's logical parent is tried next. Any other
			// object, or a FrameworkElement with no logical parent, falls back to the visual
			// parent.
			AdvancedGuard.CheckValuesNotNull ( child );

			var contentElement = child as ContentElement;
			if ( contentElement != null ) {
				DependencyObject parent = ContentOperations.GetParent ( contentElement );
				if ( parent != null ) return parent;

				var fce = contentElement as FrameworkContentElement;
				return fce != null ? fce.Parent : null;
			}

			var frameworkElement = child as FrameworkElement;
			if ( frameworkElement != null ) {
				DependencyObject parent = frameworkElement.Parent;
				if ( parent != null ) return parent;
			}

			return VisualTreeHelper.GetParent ( child );
		} //GetParentObject

		/// <summary>
		/// Searches for the specified item starting from the parent item and up to the root.
		/// If the item is not found, returns null. 
		/// </summary>
		public static T TryFindParent < T > ( this DependencyObject child ) where T : DependencyObject
		{
			AdvancedGuard.CheckValuesNotNull ( child );
			// Starts one level above child, so child itself is never returned even when it is a T.
			// The recursion then climbs one parent per call until a match or the root.
			var parent = child.GetParentObject ();

			if ( parent == null ) {
				return null;
			} //if

			var result = parent as T;

			if ( result == null ) {
				result = parent.TryFindParent<T> ();
			} //if

			return result;
		} //TryFindParent

		public static bool HasDirectOrIndirectParentOfType < T > ( this DependencyObject child ) where T : DependencyObject
		{
			return child.TryFindParent<T> () != null;
		} //HasDirectOrIndirectParentOfType

		public static Microsoft.Windows.Controls.DataGridCell GetCell ( this Microsoft.Windows.Controls.DataGrid dataGrid, int columnIndex, int rowIndex )
		{
			AdvancedGuard.CheckValuesNotNull ( dataGrid );
			var generator = dataGrid.ItemContainerGenerator;
			// Example: GetCell(grid, 2, 5) takes row 5's container, finds the
			// DataGridCellsPresenter inside it and returns that presenter's container at index 2.
			// A row or presenter that has not been generated makes the result null.
			var container = generator.ContainerFromIndex ( rowIndex );
			if ( container == null ) return null;

			var presenter = WpfHelper.FindChild<Microsoft.Windows.Controls.Primitives.DataGridCellsPresenter> ( container );
			if ( presenter == null ) return null;

			return (Microsoft.Windows.Controls.DataGridCell) presenter.ItemContainerGenerator.ContainerFromIndex ( columnIndex );
		} //GetCell
	} //WpfHelper
} //ns
