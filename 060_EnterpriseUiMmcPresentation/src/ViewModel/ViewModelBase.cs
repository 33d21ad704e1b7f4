using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Base of the console's view models: reports property changes to bindings and is disposed
    /// once.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression reads, e.g. () => Name.
        /// </summary>
        protected void InvokePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body;
            if (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            OnPropertyChanged(((MemberExpression)body).Member.Name);
        }

        protected internal void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Tells bindings that every property may have changed (an empty property name).
        /// </summary>
        protected void OnPropertiesChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }
    }
}
