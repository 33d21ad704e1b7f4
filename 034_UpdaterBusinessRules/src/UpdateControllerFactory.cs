/*
 * Builds UpdateController instances that share one set of collaborators: service factory,
 * configuration, scanner, file operator and resource provider. These are checked for null once and
 * kept. Only the custom step is supplied per call, so each controller can run its own post-update
 * action against the same environment.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Updater.BusinessRules.Interfaces;

namespace Updater.BusinessRules
{
    public class UpdateControllerFactory: IUpdateControllerFactory
    {
      private readonly IUpdaterService1Factory _serviceFactory;
      private readonly IConfigurationContainer _configuration;
      private readonly IScanner _scanner;
      private readonly IFileOperator _fileOperator;
      private readonly IResourceProvider _resourceProvider;

      public UpdateControllerFactory(IUpdaterService1Factory serviceFactory, IConfigurationContainer configuration, IScanner scanner, IFileOperator fileOperator, IResourceProvider resourceProvider)
      {
          AdvancedGuard.CheckValuesNotNull(serviceFactory, configuration, scanner, fileOperator, resourceProvider);
          _serviceFactory = serviceFactory;
          _configuration = configuration;
          _scanner = scanner;
          _fileOperator = fileOperator;
          _resourceProvider = resourceProvider;
      }

      /// <summary>
      /// The custom action is passed through unchecked here; the UpdateController constructor then
      /// rejects a null one.
      /// </summary>
      public IUpdateController CreateInstance(CustomStepAction customCustomAction)
      {
        return new UpdateController(_serviceFactory, _configuration, _scanner, customCustomAction, _fileOperator, _resourceProvider);
      }
    }
}
