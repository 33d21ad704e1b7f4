/*
 * A templated content control that shows an editor in a drop-down and reports the outcome through
 * bound commands. The OK and Cancel commands set _willCommitChanges and then close the ComboBox
 * template part. OnDropdownClose reads and resets that flag, then runs either
 * AcceptModificationsCommand or RejectModificationsCommand. The flag must be set before the
 * drop-down closes, because any close without it counts as a rejection. Summary changes are passed
 * to internal SummaryChanged subscribers as old and new text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    /// <summary>
    /// Only PART_DialogHost is looked up in this class, and closing works only if it is a ComboBox.
    /// </summary>
    [TemplatePart(Name = "PART_OKButton", Type = typeof (FrameworkElement))]
    [TemplatePart(Name = "PART_CancelButton", Type = typeof (FrameworkElement))]
    [TemplatePart(Name = "PART_DialogHost", Type = typeof (FrameworkElement))]
    public sealed class InPlaceDialog : ContentControl
    {
        /// <summary>
        /// Carries the Summary text before and after a change; a null value arrives as an empty
        /// string.
        /// </summary>
        internal sealed class SummaryEventArgs : EventArgs
        {
            internal SummaryEventArgs(string oldValue, string newValue)
            {
                OldValue = oldValue;
                NewValue = newValue;
            }

            public string OldValue
            {
                get;
                private set;
            }

            public string NewValue
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Template part name of the drop-down host that CloseDropdown closes.
        /// </summary>
        internal const string ComboHost = "PART_DialogHost";

        /// <summary>
        /// Each change runs SummaryChangedCallback, which raises SummaryChanged.
        /// </summary>
        public static readonly DependencyProperty SummaryProperty = DependencyProperty.Register("Summary", typeof (string), typeof (InPlaceDialog), new UIPropertyMetadata(SummaryChangedCallback));

        /// <summary>
        /// Run by the popup style before it opens the editor, with this control as the parameter.
        /// </summary>
        public static readonly DependencyProperty PrepareForEditingCommandProperty = DependencyProperty.Register("PrepareForEditingCommand", typeof (ICommand), typeof (InPlaceDialog));

        /// <summary>
        /// Run with a null parameter by OnDropdownClose when OK set the commit flag.
        /// </summary>
        public static readonly DependencyProperty AcceptModificationsCommandProperty = DependencyProperty.Register("AcceptModificationsCommand", typeof (ICommand), typeof (InPlaceDialog));

        /// <summary>
        /// Run with a null parameter by OnDropdownClose on any close without the commit flag.
        /// </summary>
        public static readonly DependencyProperty RejectModificationsCommandProperty = DependencyProperty.Register("RejectModificationsCommand", typeof (ICommand), typeof (InPlaceDialog));

        /// <summary>
        /// By default the drop-down opens below its placement target.
        /// </summary>
        public static readonly DependencyProperty DialogPlacementProperty = DependencyProperty.Register("DialogPlacement", typeof (PlacementMode), typeof (InPlaceDialog), new PropertyMetadata
                                                                                                                                                                                {
                                                                                                                                                                                    DefaultValue = PlacementMode.Bottom
                                                                                                                                                                                });

        public static readonly DependencyProperty DialogPlacementTargetProperty = DependencyProperty.Register("DialogPlacementTarget", typeof (UIElement), typeof (InPlaceDialog));

        /// <summary>
        /// Backing delegate for SummaryChanged; the accessors replace it atomically.
        /// </summary>
        private EventHandler<SummaryEventArgs> _summaryChanged;

        /// <summary>
        /// This is set by the control buttons' click events to aid the proper identification
        /// of the dropdown close event that follows the button's click.
        /// </summary>
        private bool _willCommitChanges;

        static InPlaceDialog()
        {
            // Makes the control take its default style from the style keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (InPlaceDialog), new FrameworkPropertyMetadata(typeof (InPlaceDialog)));
        }

        public InPlaceDialog()
        {
            // Cancel clears the flag before closing, so the close that follows runs the reject
            // command.
            CancelButtonCommand = new RelayCommand(_ =>
                                                       {
                                                           _willCommitChanges = false;
                                                           CloseDropdown();
                                                       });
            // OK sets the flag before closing; its CanExecute follows AcceptModificationsCommand
            // and is always true when none is bound.
            OkButtonCommand = new RelayCommand(_ =>
                                                   {
                                                       _willCommitChanges = true;
                                                       CloseDropdown();
                                                   }, arg => AcceptModificationsCommand == null || AcceptModificationsCommand.CanExecute(arg));
        }

        public string Summary
        {
            get
            {
                return (string) GetValue(SummaryProperty);
            }
            set
            {
                SetValue(SummaryProperty, value);
            }
        }

        public ICommand PrepareForEditingCommand
        {
            get
            {
                return (ICommand) GetValue(PrepareForEditingCommandProperty);
            }
            set
            {
                SetValue(PrepareForEditingCommandProperty, value);
            }
        }

        public ICommand AcceptModificationsCommand
        {
            get
            {
                return (ICommand) GetValue(AcceptModificationsCommandProperty);
            }
            set
            {
                SetValue(AcceptModificationsCommandProperty, value);
            }
        }

        public ICommand RejectModificationsCommand
        {
            get
            {
                return (ICommand) GetValue(RejectModificationsCommandProperty);
            }
            set
            {
                SetValue(RejectModificationsCommandProperty, value);
            }
        }

        /// <summary>
        /// OK button command which is independent from the actual button. This one is directly used
        /// by the popup.
        /// </summary>
        public ICommand OkButtonCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Cancel button command which is independent from the actual button. This one is directly used
        /// by the popup.
        /// </summary>
        public ICommand CancelButtonCommand
        {
            get;
            private set;
        }

        public PlacementMode DialogPlacement
        {
            get
            {
                return (PlacementMode) GetValue(DialogPlacementProperty);
            }
            set
            {
                SetValue(DialogPlacementProperty, value);
            }
        }

        public UIElement DialogPlacementTarget
        {
            get
            {
                return (UIElement) GetValue(DialogPlacementTargetProperty);
            }
            set
            {
                SetValue(DialogPlacementTargetProperty, value);
            }
        }

        internal event EventHandler<SummaryEventArgs> SummaryChanged
        {
            add
            {
                // Lock-free add: combine onto a snapshot and retry if another thread swapped the
                // delegate in between.
                var currentSummaryChanged = _summaryChanged;
                EventHandler<SummaryEventArgs> previousSummaryChanged;
                do
                {
                    previousSummaryChanged = currentSummaryChanged;
                    var newSummaryChanged = (EventHandler<SummaryEventArgs>) Delegate.Combine(previousSummaryChanged, value);
                    currentSummaryChanged = System.Threading.Interlocked.CompareExchange(ref _summaryChanged, newSummaryChanged, previousSummaryChanged);
                } while (currentSummaryChanged != previousSummaryChanged);
            }

            remove
            {
                // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler
                // that is absent leaves the list unchanged.
                var currentSummaryChanged = _summaryChanged;
                EventHandler<SummaryEventArgs> previousSummaryChanged;
                do
                {
                    previousSummaryChanged = currentSummaryChanged;
                    var newSummaryChanged = (EventHandler<SummaryEventArgs>) Delegate.Remove(previousSummaryChanged, value);
                    currentSummaryChanged = System.Threading.Interlocked.CompareExchange(ref _summaryChanged, newSummaryChanged, previousSummaryChanged);
                } while (currentSummaryChanged != previousSummaryChanged);
            }
        }

        internal void OnDropdownClose()
        {
            // The flag is reset before the command runs, so a later close with no OK click counts
            // as a rejection.
            var willCommitChanges = _willCommitChanges;
            _willCommitChanges = false;
            ExecuteControlCommand(willCommitChanges ? AcceptModificationsCommandProperty : RejectModificationsCommandProperty);
        }

        private void CloseDropdown()
        {
            // Does nothing before the template is applied or if the part is not a ComboBox.
            var dialogHost = GetTemplateChild(ComboHost) as ComboBox;
            if (dialogHost != null)
            {
                dialogHost.IsDropDownOpen = false;
            }
        }

        private void ExecuteControlCommand(DependencyProperty commandProperty)
        {
            var command = GetValue(commandProperty) as ICommand;
            if (command == null)
            {
                return;
            }
            // The command gets a null parameter, while the popup style passes the control instead.
            command.Execute(null);
        }

        private static void SummaryChangedCallback(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered on this sealed type, so source is an InPlaceDialog.
            var dialog = source as InPlaceDialog;
            var summaryChanged = dialog._summaryChanged;
            // The field is copied to a local first, so a concurrent removal cannot null it between
            // the check and the call.
            summaryChanged?.Invoke(dialog, new SummaryEventArgs((e.OldValue ?? string.Empty).ToString(), (e.NewValue ?? string.Empty).ToString()));
        }
    }
}
