/*
 * Places a UI element as the Content of a ContentControl supplied by a subclass or a delegate, and
 * returns that control as the presented element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Presenters {
    public abstract class ContentPresenter : IUIElementPresenter {
        protected abstract ContentControl GetContentControl();

        public UIElement PresentUIElement(UIElement uiElement) {
            // A null control from the subclass breaks the contract. It is reported as
            // ContractViolationException instead of failing with a NullReferenceException on the
            // assignment below.
            var contentControl = Guard.GetNotNull(GetContentControl(), () => new ContractViolationException("GetContentControl() returned null."));
            contentControl.Content = uiElement;
            return contentControl;
        }
    }

    public sealed class DelegatingContentPresenter : ContentPresenter {
        public DelegatingContentPresenter(Func<ContentControl> getContentControl) {
            AdvancedGuard.CheckValuesNotNull(getContentControl);

            _getContentControl = getContentControl;
        }

        /// <summary>
        /// The delegate runs on every presentation, so it decides whether each call gets a new
        /// control or reuses one.
        /// </summary>
        protected override ContentControl GetContentControl() {
            return _getContentControl();
        }

        private readonly Func<ContentControl> _getContentControl;
    }
}
