namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// A ViewModels with behavior that is the same as <see cref="ViewModelBase"/> with addition of 
    /// <see cref="HideableAndDisableableViewModel.Visible"/> and [Enabled] properties. This properties could be databinded
    /// with properties [Visible] and [Enabled]
    /// </summary>
    public abstract class HideableAndDisableableViewModel : ViewModelBase
    {
        /// <summary>
        /// Both default to true with the parameterless constructor.
        /// </summary>
        private bool _enabled;
        private bool _visible;

        /// <summary>Initializes a new instance of the <see cref="HideableAndDisableableViewModel"/> class.</summary>
        protected HideableAndDisableableViewModel()
            : this(true, true)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="HideableAndDisableableViewModel"/> class setting if view is
        /// enabled and visible.
        /// </summary>
        /// <param name="enabled">True to make view enabled default, false to make it disabled.</param>
        /// <param name="visible">True to make view visible default, false to make it hidden.</param>
        protected HideableAndDisableableViewModel(bool enabled, bool visible)
        {
            _enabled = enabled;
            _visible = visible;
        }

        /// <summary>Gets or sets a value indicating whether this instance is enabled.</summary>
        ///<remarks>This should be binded to a view dispalyable element, which can be disabled.</remarks>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Unchanged values return early, so bindings get no redundant change
                // notifications.
                if (value == _enabled)
                {
                    return;
                }
                _enabled = value;
                InvokePropertyChanged(() => Enabled);
            }
        }

        /// <summary>Gets or sets a value indicating whether this instance is visible.</summary>
        /// <remarks>This should be binded to a view dispalyable element, which can be invisible.</remarks>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                // Same early return as Enabled: notify only on a real change.
                if (value == _visible)
                {
                    return;
                }
                _visible = value;
                InvokePropertyChanged(() => Visible);
            }
        }
    }
}
