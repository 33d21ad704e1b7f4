/*
 * Bundles the four services every ScanExcludedUserViewModel needs: creating items, running
 * background jobs, posting back to the UI context and loading localized strings. Passing one
 * object keeps item creation in the list view model simple. All four must be non-null at
 * construction, and the private setters keep them fixed afterwards.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Persistence;

namespace Ui.Mmc.Controls.AdObjectsEditableList
{
  public class ScanExcludedUserViewModelArguments
  {
    public ScanExcludedUserViewModelArguments(ISubsetTypeManager subsetTypeManager, IJobExecuter jobExecuter,
                                              ISynchronizationContext synchronizationContext, IResourceProvider resourceProvider)
    {
      AdvancedGuard.CheckValuesNotNull(new { subsetTypeManager, jobExecuter, synchronizationContext, resourceProvider });

      SubsetTypeManager = subsetTypeManager;
      JobExecuter = jobExecuter;
      SynchronizationContext = synchronizationContext;
      ResourceProvider = resourceProvider;
    }

    public ISubsetTypeManager SubsetTypeManager { get; private set; }

    public IJobExecuter JobExecuter { get; private set; }

    public ISynchronizationContext SynchronizationContext { get; private set; }

    public IResourceProvider ResourceProvider { get; private set; }
  }
}
