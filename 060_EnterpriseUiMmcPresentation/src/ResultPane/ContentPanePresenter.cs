/*
 * Chooses which UI element a result pane displays as load and save operations progress: the
 * wrapped content pane, a busy pane, an error pane, or the wrapped pane greyed out. It tracks two
 * modes, content and other panes. Mode changes and visibility notifications become ContentShowing
 * and ContentHiding events, so listeners learn when the real content becomes visible or hidden.
 * After one successful load, later loads grey out the existing content instead of showing the busy
 * pane. CurrentControl raises property change notifications for binding.
 */
using System;
using System.Windows;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane {
    public abstract class ContentPanePresenter : ViewModelBase, IOperationState {
        /// <summary>
        /// Content means the wrapped pane is live. OtherPanes covers the busy, error and empty
        /// panes and the greyed-out pane, and is the starting mode.
        /// </summary>
        private enum PresentingMode { Content, OtherPanes }

    	protected abstract UIElement GetWrappedPane();

		public UIElement EmptyPane {
			get { return _emptyPane; }
			set {
				_emptyPane = value;
				// Setting EmptyPane also displays it at once, without changing the mode.
				CurrentControl = EmptyPane;
			}
		}

		/// <summary>
		/// If BusyPane or ErrorPane is left unset, the states that show it leave CurrentControl
		/// null, and its getter then throws InvalidOperationException.
		/// </summary>
		public UIElement BusyPane { private get; set; }
		public UIElement ErrorPane { private get; set; }

		public IGeneralErrorPresenter ErrorPresenter { get; set; }

		public IGeneralErrorPresenter MessageErrorPresenter { get; set; }

		/// <summary>
		/// Used only by a load that follows a successful load, so it must be set before that second
		/// load starts.
		/// </summary>
		public IUIElementPresenter ControlGreyer { get; set; }

		public UIElement CurrentControl {
			get { return Guard.GetNotNull(_currentControl, () => new InvalidOperationException("CurrentControl not set")); }
			private set {
				_currentControl = value;
		    	InvokePropertyChanged(() => CurrentControl);
		    }
		}

		public void LoadStarted() {
			SwitchToState(PresentingMode.OtherPanes);
			// For example, the first LoadStarted shows BusyPane. After LoadCompleted, the next
			// LoadStarted disables the content and shows it through ControlGreyer. A LoadFailed
			// clears the flag, so the load after it shows BusyPane again.
			CurrentControl = _lameLoadOkFlagToBeRedesigned ? GrayOutWrappedPane() : BusyPane;
		}
		
		public virtual void LoadCompleted() {
			SwitchToState(PresentingMode.Content);

			_lameLoadOkFlagToBeRedesigned = true;
            CurrentControl = GetWrappedPaneGuarded();
            // Re-enables the pane, since a greyed-out reload left it disabled.
            CurrentControl.IsEnabled = true;
		}

		public virtual void LoadFailed(Exception e) {
			SwitchToState(PresentingMode.OtherPanes);

			_lameLoadOkFlagToBeRedesigned = false;

			// ErrorPresenter is optional; without it only the error pane is shown.
			if (ErrorPresenter != null) {
				ErrorPresenter.PresentError(e);
			}

			CurrentControl = ErrorPane;
		}

		public void SaveStarted() {
			SwitchToState(PresentingMode.OtherPanes);
			CurrentControl = BusyPane;
		}

		public void SaveCompleted() {
			ProcessSaveFinished();
		}

		/// <summary>
		/// The exception is not presented; a failed save returns to the content exactly like a
		/// successful one.
		/// </summary>
		public void SaveFailed(Exception e) {
			ProcessSaveFinished();
		}

		/// <summary>
		/// Outside content mode the event is held back. SwitchToState raises it when content mode
		/// is entered while showing.
		/// </summary>
		public void OnShowing() {
			_showing = true;

			if (_presentingMode == PresentingMode.Content) {
				ContentShowing();
			}
		}

		public void OnHiding() {
			_showing = false;

			if (_presentingMode == PresentingMode.Content) {
				ContentHiding();
			}
		}

		public event Action ContentShowing = Enterprise.Common.Actions.DoNothing;
		public event Action ContentHiding = Enterprise.Common.Actions.DoNothing;

		private void ProcessSaveFinished() {
			SwitchToState(PresentingMode.Content);
			CurrentControl = GetWrappedPaneGuarded();
		}

		/// <summary>
		/// Repeated calls with the current mode return early, so the events fire only on real
		/// transitions and only while the pane is showing.
		/// </summary>
		private void SwitchToState(PresentingMode newPresentingMode) {
			if (_presentingMode == newPresentingMode) {
				return;
			}

			_presentingMode = newPresentingMode;
			switch(newPresentingMode) {
				case PresentingMode.Content:
					if (_showing) {
						ContentShowing();
					}
					break;
				case PresentingMode.OtherPanes:
					if (_showing) {
						ContentHiding();
					}
					break;
				default:
					throw new InvalidEnumValueException(newPresentingMode);
			}
		}

        /// <summary>
        /// If the subclass throws, the error is shown through MessageErrorPresenter and then
        /// rethrown. MessageErrorPresenter must therefore be set whenever this can fail.
        /// </summary>
        private UIElement GetWrappedPaneGuarded() {
		    try {
		        return GetWrappedPane();
		    }
		    catch(Exception e) {
		        MessageErrorPresenter.PresentError(e);
		        throw;
		    }
		}

		/// <summary>
		/// The wrapped pane is disabled and handed to ControlGreyer. The element it returns, not
		/// the pane itself, becomes the displayed control.
		/// </summary>
		private UIElement GrayOutWrappedPane() {
			var contentControl = GetWrappedPaneGuarded();
			contentControl.IsEnabled = false;
			return ControlGreyer.PresentUIElement(contentControl);
		}

		private UIElement _emptyPane;
		private UIElement _currentControl;
		private bool _lameLoadOkFlagToBeRedesigned;
		private bool _showing;
		private PresentingMode _presentingMode = PresentingMode.OtherPanes;
    }

    public sealed class DelegatingContentPanePresenter : ContentPanePresenter {
        public DelegatingContentPanePresenter(Func<UIElement> getWrappedPane) {
            AdvancedGuard.CheckValuesNotNull(getWrappedPane);

            _getWrappedPane = getWrappedPane;
        }

        protected override UIElement GetWrappedPane() {
            return _getWrappedPane();
        }

        private readonly Func<UIElement> _getWrappedPane;
    }
}
