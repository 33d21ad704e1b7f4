/*
 * One checkable entry with an id and display name; IsChecked raises a change notification only
 * when its value actually changes, while Id and Name are set internally without notification.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
  using Enterprise.Ui.Mmc.Presentation.ViewModel;

  public class SingleDictionaryElementViewModel : ViewModelBase {
    private bool _isChecked;

    public int Id { get; internal set; }

    public string Name { get; internal set; }

    public bool IsChecked {
      get {
        return _isChecked;
      }
      set {
        if(value == _isChecked) {
          return;
        }
        _isChecked = value;
        OnPropertyChanged("IsChecked");
      }
    }
  }
}
