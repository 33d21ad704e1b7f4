/*
 * Bundles the services and text that an editable list view model needs: message strings, file path
 * prompts for import and export, a validator, notifiers for invalid input and for import outcomes,
 * and the object modifier used for import edits. The constructor rejects null for every argument,
 * including the description string, so each property holds a value once the object is built. All
 * properties have private setters, so the bundle cannot be changed after construction and can be
 * shared between view models.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Editing;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.InputServices;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>Parameters for EditableListViewModel</summary>
    public sealed class EditableListViewModelParameters
    {
        public EditableListViewModelParameters(IResourceProvider resourceProvider, String useListDescription, IUserFilePathRequester importingFilePathProvider, ISaveFilePathRequester exportingFilePathProvider, IValidator validator, IInvalidInputNotifier invalidInputNotifier, IUserNotifier userNotifier, IObjectModifier objectModifier)
        {
            // Only null is rejected here; an empty description string is accepted.
            AdvancedGuard.CheckValuesNotNull(resourceProvider, useListDescription, importingFilePathProvider, exportingFilePathProvider, validator, invalidInputNotifier, userNotifier, objectModifier);
            // The resource provider supplies the duplicates-skipped and import-error messages. The
            // validator checks the modified list before an import is applied. The invalid-input
            // notifier reports validation errors on a single add. The user notifier reports import
            // outcomes. The object modifier opens the modification an import is made on.
            ResourceProvider = resourceProvider;
            UseListDescription = useListDescription;
            ImportingFilePathProvider = importingFilePathProvider;
            ExportingFilePathProvider = exportingFilePathProvider;
            Validator = validator;
            InvalidInputNotifier = invalidInputNotifier;
            UserNotifier = userNotifier;
            ObjectModifier = objectModifier;
        }

        /// <summary>Gets the resource provider.</summary>
        public IResourceProvider ResourceProvider { get; private set; }

        /// <summary>Gets use list description.</summary>
        public String UseListDescription { get; private set; }

        /// <summary>Gets the importing file path provider.</summary>
        public IUserFilePathRequester ImportingFilePathProvider { get; private set; }

        /// <summary>Gets the exporting file path provider.</summary>
        public ISaveFilePathRequester ExportingFilePathProvider { get; private set; }

        /// <summary>Gets the validator.</summary>
        public IValidator Validator { get; private set; }

        /// <summary>Gets the invalid input notifier.</summary>
        public IInvalidInputNotifier InvalidInputNotifier { get; private set; }

        /// <summary>Gets the user notifier.</summary>
        public IUserNotifier UserNotifier { get; private set; }

        /// <summary>Gets the object modifier.</summary>
        public IObjectModifier ObjectModifier { get; private set; }
    }
}
