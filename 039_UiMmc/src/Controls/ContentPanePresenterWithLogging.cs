/*
 * Base class for MMC content-pane presenters that writes a success or failure event to a component
 * logger, tagged with this presenter's name, whenever loading the pane completes or fails.
 */
using System;
using Enterprise.Common.Logging;
using Enterprise.Ui.Mmc.Presentation.ResultPane;
using JetBrains.Annotations;
using Microsoft.ManagementConsole;

namespace Ui.Mmc.Controls
{
    public abstract class ContentPanePresenterWithLogging : ContentPanePresenter
    {
        [NotNull] private readonly string _name;
        [NotNull] private readonly IComponentLogger<ContentPanePresenterEvents> _logger;

        protected ContentPanePresenterWithLogging([NotNull] IComponentLogger<ContentPanePresenterEvents> logger, [NotNull] string name)
        {
            Enterprise.Common.AdvancedGuard.CheckValuesNotNull(new {
                logger, name
            });

            _logger = logger;
            _name = name;
        }

        public override void LoadCompleted()
        {
            // The base handling runs first, so the log entry comes after whatever the console base
            // class does on completion.
            base.LoadCompleted();
            _logger.Write(_name, ContentPanePresenterEvents.PanePresentingSucceeded);
        }

        public override void LoadFailed(Exception e)
        {
            // Only the failure event and name are logged; the exception e goes to the base class
            // and not to the logger.
            base.LoadFailed(e);
            _logger.Write(_name, ContentPanePresenterEvents.PanePresentingFailed);
        }
    }
}
