/*
 * An error view model that adds a refresh command fixed at construction and a Visible flag. The
 * flag raises PropertyChanged only when its value actually changes, so assigning the same value
 * again sends no notification.
 */
using System.Windows.Input;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
    public class ErrorDetailsViewModel : ErrorViewModel
    {
        private readonly ICommand _refreshCommand;
        private bool _visible;

        public ErrorDetailsViewModel(ICommand refreshCommand)
        {
            _refreshCommand = refreshCommand;
        }

        public ICommand RefreshCommand
        {
            get { return _refreshCommand; }
        }

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                if (value == _visible)
                {
                    return;
                }

                _visible = value;

                OnPropertyChanged("Visible");
            }
        }
    }
}
