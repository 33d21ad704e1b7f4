/*
 * Wraps a boolean that lives elsewhere, reached through the getter and setter delegates, along
 * with a required non-empty label. IsChecked always reads through the getter. Its setter calls the
 * setter delegate and raises a change notification only when the value actually differs.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Notifications.ViewModel
{
    public sealed class ExtendedFlagViewModel : ViewModelBase
    {
        private readonly Func<bool> _getValue;
        private readonly Action<bool> _setValue;

        public ExtendedFlagViewModel(Func<bool> getValue, Action<bool> setValue, string text)
        {
            Guard.CheckNotEmpty(text, "text");
            _getValue = Guard.GetNotNull(getValue, "getValue");
            _setValue = Guard.GetNotNull(setValue, "setValue");
            Text = text;
        }

        public bool IsChecked
        {
            get { return _getValue(); }
            set
            {
                if (IsChecked == value)
                    return;

                _setValue(value);
                InvokePropertyChanged(() => IsChecked);
            }
        }

        public string Text { get; private set; }
    }
}
