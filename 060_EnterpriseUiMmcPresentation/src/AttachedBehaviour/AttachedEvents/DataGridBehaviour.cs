/*
 * Runs a command when a row of a DataGrid is double-clicked, with the clicked DataGridRow as the
 * command parameter. The only attached property, RowMouseDoubleClickAction, shares one private
 * behaviour across all grids. That behaviour rejects hosts that are not DataGrids and works out
 * the row from the element that was actually hit.
 */
using System;
using System.Windows;
using Enterprise.Common;
using Microsoft.Windows.Controls;
using Control = System.Windows.Controls.Control;
using System.Windows.Input;


namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedEvents
{
    public static class DataGridBehaviour
    {
        public static readonly DependencyProperty RowMouseDoubleClickActionProperty = EventBehaviourFactory.CreateCommandExecutionBehaviour(
            "RowMouseDoubleClickAction",
            typeof(DataGridBehaviour),
            new ActionBehaviour()
            );

        public static void SetRowMouseDoubleClickAction(DependencyObject dependencyObject, ICommand command)
        {
            dependencyObject.SetValue(RowMouseDoubleClickActionProperty, command);
        }

        public static ICommand GetRowMouseDoubleClickAction(DependencyObject dependencyObject)
        {
            return (ICommand)dependencyObject.GetValue(RowMouseDoubleClickActionProperty);
        }

        private sealed class ActionBehaviour : ExecuteCommandOnRoutedEventsBehaviour
        {
            public ActionBehaviour()
            {
                RegisterHandler(Control.MouseDoubleClickEvent, MouseDoubleClickEventHandler);
            }

            protected override void CheckSender(DependencyObject sender)
            {
                Guard.CheckTrue<NotSupportedException>(sender is DataGrid, () => new NotSupportedException("Only DataGrid supported"));
            }
            private void MouseDoubleClickEventHandler(object sender, RoutedEventArgs args)
            {
                // Walks up from the hit element to the row that contains it; double-clicks on
                // headers or on empty space give null and are ignored.
                var row = DataGrid.ContainerFromElement((DataGrid)sender, (DependencyObject)args.OriginalSource) as DataGridRow;
                if (row != null)
                {
                    // The command is looked up on args.Source, not on sender. The event is only
                    // marked handled when a row was found, so clicks outside rows keep routing.
                    ExecuteCommand((DependencyObject)args.Source, row);
                    args.Handled = true;
                }
            }

        }
    }
}
