/*
 * Wraps an action so it runs at most once until OpenGate is called again; further input calls
 * while closed are ignored.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.PropertyPages.ActionGating {
    public sealed class ActionGate {
        public ActionGate(Action outputAction) {
            _outputAction = Guard.GetNotNull(outputAction, "outputAction");
        }

        public Action InputAction { get { return InputActionDoer; } }

        public void OpenGate() {
            _triggered = false;
        }

        private void InputActionDoer() {
            if(_triggered) {
                return;
            }
            // The flag is set before the output runs, so a reentrant call, or an output that
            // throws, still leaves the gate closed.
            _triggered = true;
            _outputAction();
        }

        private readonly Action _outputAction;
        private bool _triggered;
    }
}
