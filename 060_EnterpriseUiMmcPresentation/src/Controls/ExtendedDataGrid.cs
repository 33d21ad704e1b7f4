/*
 * Extends the toolkit DataGrid so that bindable commands fire on Delete, on Return and on
 * double-clicks outside column headers; each command receives the current SelectedItems and runs
 * only when its CanExecute agrees. Delete is checked at key-down and again at key-up, and a flag
 * makes one press run the command once. A mouse-up that leaves the grid unfocused and without a
 * valid current cell moves focus into a non-empty grid.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows.Controls.Primitives;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
  public sealed class ExtendedDataGrid : Microsoft.Windows.Controls.DataGrid
  {
    public static readonly DependencyProperty DeleteKeyCommandProperty = DependencyProperty.RegisterAttached(
      "DeleteKeyCommand",
      typeof (ICommand),
      typeof (ExtendedDataGrid));

    public ICommand DeleteKeyCommand
    {
      get { return (ICommand) GetValue(DeleteKeyCommandProperty); }
      set { SetValue(DeleteKeyCommandProperty, value); }
    }

    public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.RegisterAttached(
      "DoubleClickCommand",
      typeof (ICommand),
      typeof (ExtendedDataGrid));

    public ICommand DoubleClickCommand
    {
      get { return (ICommand) GetValue(DoubleClickCommandProperty); }
      set { SetValue(DoubleClickCommandProperty, value); }
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      if (e.Key == Key.Delete && DeleteKeyCommand != null && DeleteKeyCommand.CanExecute(SelectedItems))
      {
        DeleteKeyCommand.Execute(SelectedItems);
        // Set so that the OnKeyUp for this same press skips its own Delete handling.
        _deleteExecutedOnKeyDown = true;
        e.Handled = true;
      }

      if (e.Key == Key.Return && DoubleClickCommand != null && DoubleClickCommand.CanExecute(SelectedItems))
      {
        DoubleClickCommand.Execute(SelectedItems);
        e.Handled = true;
      }

      base.OnPreviewKeyDown(e);
    }

    protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
    {
      var originalSource = (DependencyObject) e.OriginalSource;

      // Do nothing if the source is a column header.
      if (WpfHelper.HasDirectOrIndirectParentOfType<DataGridColumnHeader>(originalSource))
        return;

      // Double-clicks on rows run the same command that Return runs.
      if (DoubleClickCommand != null && DoubleClickCommand.CanExecute(SelectedItems))
      {
        DoubleClickCommand.Execute(SelectedItems);
        e.Handled = true;
      }

      base.OnPreviewMouseDoubleClick(e);
    }

    private bool _deleteExecutedOnKeyDown;

    protected override void OnKeyUp(KeyEventArgs e)
    {
      base.OnKeyUp(e);

      // When key-down already ran the command, key-up only clears the flag. Otherwise, for
      // instance when CanExecute was false at key-down, the command gets a second chance below.
      if (e.Key == Key.Delete && _deleteExecutedOnKeyDown)
      {
        _deleteExecutedOnKeyDown = false;
        return;
      }

      if (e.Key == Key.Delete && DeleteKeyCommand != null && DeleteKeyCommand.CanExecute(SelectedItems))
      {
        DeleteKeyCommand.Execute(SelectedItems);
      }
    }

    protected override void OnMouseUp(MouseButtonEventArgs e)
    {
      base.OnMouseUp(e);

      // Focus is taken only when the grid lacks focus, has no valid current cell and its
      // ItemsSource holds at least one item; a null or empty source leaves focus where it is.
      if (IsFocused)
        return;

      if (CurrentCell.IsValid)
        return;

      if (ItemsSource == null || !ItemsSource.Cast<object>().Any())
        return;

      Focus();
    }
  }
}
