/*
 * Exposes two commands that export the configuration to a file and import it back. Export first
 * asks the subsets provider what to include and stops on an empty answer. Then it requests a save
 * path and runs the export and file write as a tracked async operation with a localized progress
 * message. Import requests a file to open and passes its text to the importer in the same way.
 * Each file operation is created inside the callback given to a path requester, so it starts only
 * when the requester supplies a path.
 */
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.ExportImport;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using System.IO;
using JetBrains.Annotations;

namespace Ui.Mmc.Controls.Configuration.ViewModel
{
    public class ConfigurationExportImportViewModel : ViewModelBase
    {
        [NotNull] private readonly IConfigurationExporter _configurationExporter;
        [NotNull] private readonly IConfigurationImporter _configurationImporter;
        [NotNull] private readonly IExportSubsetsProvider _exportSubsetsProvider;
        [NotNull] private readonly ITrackableAsyncOperationPerformer _trackableAsyncOperationPerformer;
        [NotNull] private readonly ISaveFilePathRequester _saveFilePathRequester;
        [NotNull] private readonly IUserFilePathRequester _openFilePathRequester;
        [NotNull] private readonly IResourceProvider _resourceProvider;
        /// <summary>
        /// File-type filter, passed only to the save prompt; the open requester is called without a
        /// filter.
        /// </summary>
        [NotNull] private readonly string _configurationFileFilter;
        /// <summary>
        /// File name suggested in the save prompt.
        /// </summary>
        [NotNull] private readonly string _defaultConfigurationFileName;

        public ConfigurationExportImportViewModel([NotNull] IExportSubsetsProvider exportSubsetsProvider, [NotNull] IConfigurationExporter configurationExporter,
                                                  [NotNull] IConfigurationImporter configurationImporter, [NotNull] ISaveFilePathRequester saveFilePathRequester,
                                                  [NotNull] IUserFilePathRequester openFilePathRequester, [NotNull] ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer,
                                                  [NotNull] IResourceProvider resourceProvider, [NotNull] string configurationFileFilter,
                                                  [NotNull] string defaultConfigurationFileName)
        {
            // Every argument, including both strings, is checked before any field is assigned.
            AdvancedGuard.CheckValuesNotNull(new {
                exportSubsetsProvider, configurationExporter, configurationImporter,
                saveFilePathRequester, openFilePathRequester, trackableAsyncOperationPerformer, resourceProvider,
                configurationFileFilter, defaultConfigurationFileName
            });

            _configurationExporter = configurationExporter;
            _configurationImporter = configurationImporter;
            _exportSubsetsProvider = exportSubsetsProvider;
            _saveFilePathRequester = saveFilePathRequester;
            _openFilePathRequester = openFilePathRequester;
            _trackableAsyncOperationPerformer = trackableAsyncOperationPerformer;
            _resourceProvider = resourceProvider;
            _configurationFileFilter = configurationFileFilter;
            _defaultConfigurationFileName = defaultConfigurationFileName;

            // The two commands are built once here and exposed through private setters, so
            // bindings always get the same instances.
            ExportConfigurationCommand = new CommandSkeleton(ExportConfiguration);
            ImportConfigurationCommand = new CommandSkeleton(ImportConfiguration);
        }

        public ICommand ExportConfigurationCommand { get; private set; }
        public ICommand ImportConfigurationCommand { get; private set; }

        private void ExportConfiguration()
        {
            var exportSubsets = _exportSubsetsProvider.GetExportedSubsets();

            // The subsets provider returns an empty collection when its dialog is cancelled, and
            // that ends the export before any save prompt appears.
            if (!exportSubsets.Any())
            {
                return;
            }

            // The callback captures exportSubsets and fileName, so the background work uses the
            // selection made before the prompt, even if the user could pick again later.
            _saveFilePathRequester.RequestFilePath(
                _defaultConfigurationFileName,
                _configurationFileFilter,
                fileName =>
                _trackableAsyncOperationPerformer.Execute(new DelegatingAsyncOperationDescription(
                    ResourcesStringsResourceProviderHelper.GetString_ImportExportConfiguration_ExportConfigurationIsInProgress(_resourceProvider),
                    _ =>
                    {
                        // The exporter's string output replaces the file's whole content;
                        // File.WriteAllText creates the file if it does not exist.
                        File.WriteAllText(fileName, _configurationExporter.ExportConfiguration(exportSubsets));
                        return Actions.DoNothing;
                    })));
        }

        private void ImportConfiguration()
        {
            _openFilePathRequester.RequestFilePath(
                fileName =>
                _trackableAsyncOperationPerformer.Execute(new DelegatingAsyncOperationDescription(
                    ResourcesStringsResourceProviderHelper.GetString_ImportExportConfiguration_ImportConfigurationIsInProgress(_resourceProvider),
                    _ =>
                    {
                        // The whole file is read into memory as one string before the importer
                        // sees it; interpreting and applying the content is left to the importer.
                        _configurationImporter.ImportConfiguration(File.ReadAllText(fileName));
                        return Actions.DoNothing;
                    })));
        }
    }
}
