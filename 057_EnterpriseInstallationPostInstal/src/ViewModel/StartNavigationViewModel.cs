/*
 * Placeholder data context for the main window while the real wizard pages load. All three
 * navigation commands are disabled, the cursor is the wait cursor, the button captions come from
 * the resource provider, and the page shows a localized loading welcome message.
 * PostInstallationWizardApplicationBase replaces it once CreateNavigationViewModel returns.
 */
using System.Windows;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Installation.PostInstallationWizard.View;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public sealed class StartNavigationViewModel
    {
        private readonly StartPageView _pageView;
        private readonly IResourceProvider _resourceProvider;

        public StartNavigationViewModel(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;

            // Builds WPF elements, so the view model must be created on the UI thread, as
            // RunInteractiveMode does.
            _pageView = new StartPageView(resourceProvider);

            BackCommand = CommandSkeleton.Disabled;
            NextCommand = CommandSkeleton.Disabled;
            CancelCommand = CommandSkeleton.Disabled;
        }

        public ICommand BackCommand { get; private set; }
        
        public ICommand NextCommand { get; private set; }
        
        public ICommand CancelCommand { get; private set; }

        public Cursor Cursor
        {
            // Fixed to the wait cursor for as long as the placeholder is shown.
            get { return Cursors.Wait; }
        }

        public StartPageView PageView
        {
            get { return _pageView; }
        }

        public string BackButtonText
        {
            // Captions are read on each access from the culture-specific provider passed in.
            get { return _resourceProvider.GetString_Common_Back(); }
        }

        public string NextButtonText
        {
            get { return _resourceProvider.GetString_Common_Next(); }
        }

        public string CancelButtonText
        {
            get { return _resourceProvider.GetString_Common_Cancel(); }
        }

        public sealed class StartPageView
        {
            private readonly UIElement _currentControl;

            public StartPageView(IResourceProvider resourceProvider)
            {
                // Three nested data contexts: the step control hosts a Message element, whose own
                // data context carries the welcome text.
                _currentControl = new EdgeStepControl
                {
                    DataContext = new Message
                    {
                        DataContext = new MessageViewModel
                        {
                            Message = resourceProvider.GetString_PostInstallationWizard_LoadWelcomeMessage()
                        }
                    }
                };
            }

            public UIElement CurrentControl
            {
                get { return _currentControl; }
            }
        }
    }
}
