/*
 * Defines the server list item view models. Type exposes the runtime class name, which a view can
 * bind to in order to tell items apart. One such item is the add-server button item, which wraps
 * its required command.
 */
namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public abstract class ServerViewModel
    {
        public string Type
        {
            get
            {
                return GetType().Name;
            }
        }
    }

    public sealed class AddButtonServerViewModel : ServerViewModel
    {
        #region View Models Interface

        public AddButtonServerViewModel(System.Windows.Input.ICommand addServerCommand)
        {
            AddServerCommand = Enterprise.Common.Guard.GetNotNull(addServerCommand, "addServerCommand");
        }

        public System.Windows.Input.ICommand AddServerCommand { get; private set; }

        #endregion
    }
}
