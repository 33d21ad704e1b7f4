/*
 * Hosts a WPF user control inside an MMC property page through a Windows Forms ElementHost. The
 * page's Ok, Cancel and Apply handlers run on a background worker while a modal wait-cursor dialog
 * is shown. The worker's completion closes that dialog. OK and Apply report success only when the
 * dialog ends with OK and the handler threw nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Enterprise.Common;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using Action = System.Action;

namespace Enterprise.Ui.Mmc.Presentation.PropertyPages {
    public abstract class WpfPropertyPage : PropertyPage {
        protected WpfPropertyPage() {
            _wpfHost.Dock = DockStyle.Fill;
            Control = _wpfHost;
        }

        /// <summary>
        /// Width and height are applied to the host alongside DockStyle.Fill.
        /// </summary>
        protected WpfPropertyPage(int width, int height) {
            _wpfHost.Dock = DockStyle.Fill;
            _wpfHost.Width = width;
            _wpfHost.Height = height;
            Control = _wpfHost;
        }

        /// <summary>
        /// Each event starts with a no-op handler, so it stays non-null unless that handler is
        /// removed. OnOK, OnCancel and OnApply therefore normally take the background path.
        /// </summary>
        public event Action Ok = Enterprise.Common.Actions.DoNothing;
        public event Action Cancel = Enterprise.Common.Actions.DoNothing;
        public event Action Apply = Enterprise.Common.Actions.DoNothing;

        /// <summary>
        /// Assigning replaces the WPF child shown in the host.
        /// </summary>
        public System.Windows.Controls.UserControl View {
            set { _wpfHost.Child = value; }
        }

        public TimeSpan WaitCursorTimeout {
            get { return _waitCursorTimeout; }
            set { _waitCursorTimeout = value; }
        }

        /// <summary>
        /// ShowDialog blocks until the completion handler calls Exit on the wait cursor. The
        /// completion handler records whether the action threw before closing the dialog, so the
        /// failed flag is set by the time the return value is computed.
        /// </summary>
        protected virtual bool AsyncExecute(Action action) {
            var worker = new BackgroundWorker();
            var waitCursor = new WaitCursor {DialogResult = DialogResult.OK, Timeout = WaitCursorTimeout};

            worker.DoWork += (_, __) => action();
            var failed = false;
            worker.RunWorkerCompleted += (_, e) => {
                failed = e.Error != null;
                waitCursor.Exit();
            };
            worker.RunWorkerAsync();

            return base.ParentSheet.ShowDialog(new Form(), waitCursor) == DialogResult.OK && !failed;
        }

        /// <summary>
        /// The result of the background run is ignored here, and base.OnCancel runs whether or not
        /// the handler failed.
        /// </summary>
        protected override void OnCancel() {
            if(Cancel != null) {
                AsyncExecute(Cancel);
            }

            base.OnCancel();
        }

        /// <summary>
        /// Returning false from here reports failure to MMC. That happens when the dialog did not
        /// end with OK or the handler threw.
        /// </summary>
        protected override bool OnOK() {
            if(Ok == null) {
                return base.OnOK();
            }

            return AsyncExecute(Ok);
        }

        protected override bool OnApply() {
            if(Apply == null) {
                return base.OnApply();
            }

            return AsyncExecute(Apply);
        }
		
        /// <summary>
        /// Ten seconds, using the TimeSpan(days, hours, minutes, seconds) overload. It is passed as
        /// the wait cursor's Timeout.
        /// </summary>
        private TimeSpan _waitCursorTimeout = new TimeSpan(0, 0, 0, 10);
        private readonly ElementHost _wpfHost = new ElementHost();
    }
}
