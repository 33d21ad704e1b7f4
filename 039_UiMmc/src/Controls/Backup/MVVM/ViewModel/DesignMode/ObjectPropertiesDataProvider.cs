/*
 * Provides a sample property sheet for one backup object so its view can be shown with content.
 * Each read of SingleObjectPropertiesViewModel builds a new view model. Its header pair comes from
 * localized resource strings, and its rows are fixed name and value pairs split into three groups
 * by two separator entries.
 */
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Resources.Strings;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.DesignMode
{
    public static class ObjectPropertiesDataProvider
    {
        /// <summary>
        /// Rows appear in list order. Separators are ordinary list entries beside the property
        /// rows, which is why the list is typed as ViewModelBase.
        /// </summary>
        public static BackupObjectPropertiesViewModel SingleObjectPropertiesViewModel
        {
            get
            {
                return new BackupObjectPropertiesViewModel(
                    new KeyValuePair<string, string>(ResourceProvider.GetString_Common_WordProperty(),
                                                     ResourceProvider.GetString_Common_WordValue()),
                    new List<ViewModelBase>
                        {
                            new BackupObjectSinglePropertyViewModel("Virus", "Eicar-Test-File1;Win32-Very bad Virus", false),
                            new BackupObjectSinglePropertyViewModel("Type", "All message", false),
                            new BackupObjectSinglePropertySeparator(),
                            new BackupObjectSinglePropertyViewModel("From", "tuser@sample-company.example", false),
                            new BackupObjectSinglePropertyViewModel("To", "bonds@trading-house.example", false),
                            new BackupObjectSinglePropertyViewModel("Copy", "stocks@exchange-board.example", false),
                            new BackupObjectSinglePropertyViewModel("Size on disk (bytes)", "12 MB", false),
                            new BackupObjectSinglePropertyViewModel("Subject", "Cheapest Viagra ever!", false),
                            new BackupObjectSinglePropertyViewModel("Folder", "Exchange2010\\Storage\\MainBox", false),
                            new BackupObjectSinglePropertySeparator(),
                            new BackupObjectSinglePropertyViewModel("Verdict", "Disinfected", false),
                            new BackupObjectSinglePropertyViewModel("Size (bytes)", "12.13 MB", false),
                        });
            }
        }

        /// <summary>
        /// Resolved once on first use of the class, for the operating system's installed UI
        /// culture; only the two header words are read from it.
        /// </summary>
        private static readonly IResourceProvider ResourceProvider = new EnterpriseResources.EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InstalledUICulture);
    }
}
