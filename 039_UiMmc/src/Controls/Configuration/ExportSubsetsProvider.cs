/*
 * Asks the user which configuration areas to export and turns the choice into a list of subset
 * types. A FlagsEditorViewModel over ConfigurationArea is placed in a modal EditingDialog. Once
 * the dialog closes, the ticked flags are read from that view model and passed to
 * SubsetsClassifier. On Cancel an empty collection comes back instead, and callers can take that
 * as nothing to export.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Configuration.SecurityForExchange.SubsetsClassification;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Dialogs;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Ui.Mmc.Controls.FlagsEditor.View;
using Ui.Mmc.Controls.FlagsEditor.ViewModel;
using JetBrains.Annotations;

namespace Ui.Mmc.Controls.Configuration
{
    public class ExportSubsetsProvider : IExportSubsetsProvider
    {
        [NotNull] private readonly IResourceProvider _resourceProvider;
        [NotNull] private readonly IHelpExecuter _helpExecuter;

        public ExportSubsetsProvider([NotNull] IResourceProvider resourceProvider, [NotNull] IHelpExecuter helpExecuter)
        {
            AdvancedGuard.CheckValuesNotNull(new {
                resourceProvider, helpExecuter
            });

            _resourceProvider = resourceProvider;
            _helpExecuter = helpExecuter;
        }

        public ReadOnlyCollection<Type> GetExportedSubsets()
        {
            FlagsEditorViewModel<ConfigurationArea> viewModel =
                new FlagsEditorViewModel<ConfigurationArea>(new AttributeBasedEnumValueLocalizer<ConfigurationArea>(_resourceProvider));

            FlagsEditorView view = new FlagsEditorView
                                   {
                                       DataContext = viewModel,
                                       MinWidth = 200
                                   };

            // The dialog is disposed at the end of the using block, but the view model lives on,
            // so the selection can still be read after it closes.
            using (EditingDialog dialog = new EditingDialog(ResourcesStringsResourceProviderHelper.GetString_SelectConfigurationDialog_Caption(_resourceProvider), view,
                                                            _helpExecuter) { IsOkButtonDefault = true })
            {
                bool wasCancelled = dialog.ShowDialog() == DialogResult.Cancel;
                // Only an explicit Cancel result returns early; any other dialog result falls
                // through to reading the selection.
                if (wasCancelled)
                {
                    return new ReadOnlyCollection<Type>(new System.Collections.Generic.List<Type>());
                }
            }

            // Holds the bitwise OR of every area the user left ticked, or zero if none were
            // ticked.
            ConfigurationArea selectedConfigurationAreas = viewModel.GetSelectedFlags();
            return new ReadOnlyCollection<Type>(SubsetsClassifier.GetClassifiedSubsets(selectedConfigurationAreas));
        }
    }
}
