using System.Collections.Generic;

using Common.Helpers;

using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Utilities;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Licensing;
using Enterprise.Licensing.LicensingStatus;
using Enterprise.Logging.ComponentLogging;

namespace Licensing
{
  /// <summary>
  /// Фасад модуля Licensing
  /// </summary>
  /// <remarks>
  /// Для получения объектов необходимых для работы с модулем
  ///  необходимо создать этот фасад.
  /// При создании фасада необходимо указывать:
  ///  - Менеджер подписок - необходимо брать его из ядра.
  ///  - "Логгер" для вывода отладочной информации компонента - необходимо брать
  ///    его из ядра.
  ///  - Менеджер конфигурации - необходимо брать его из ядра.
  ///  - Менеджер ресурсов - необходим для возможности локализации
  ///    текстовых сообщений компонента - необходимо брать его из ядра.
  ///  - Резолвер путей - необходим для определения пути установки компонента
  ///    - необходимо брать его из ядра.
  ///  - Защищённый экзекьютор с параллелизмом 1 - для синхронизации операций
  ///  - "Настройки антивирусных баз"
  ///  - "Настройки антиспамовых баз".
  /// </remarks>
  public class LicensingFacade : ILicensingFacade
  {
    /// <summary>
    /// Names the object definition resource and the assembly that carries it; the container is
    /// loaded from this embedded file, not from disk.
    /// </summary>
    private const string ContainerFileName = "Licensing.xml, Enterprise.Licensing";

    #region Object Names

    /// <summary>
    /// These strings must equal the object ids in the container definition; a mismatch surfaces
    /// only at the first lookup.
    /// </summary>
    private const string LicensingProviderName = "licensingProvider";
    private const string LicensingStatusManagerName = "licensingStatusManager";
    private const string LicensingKeyDataProviderName = "licensingKeyDataProvider";

    #endregion

    private readonly Spring.Context.IApplicationContext _applicationContext;

    public LicensingFacade(IResourceProvider resourceProvider,
      ISubsetTypeManager subsetTypeManager, IValidator validator,
      IConfigurationManager configManager,
      IPathResolver installationPathResolver,
      IJobExecuter generalUnsafeExecuter,
      IBasesProperties antivirusBasesProperties, IBasesProperties antispamBasesProperties,
      ILogger logger, EventRegistry eventRegistry, 
      ISubsetUpdatedEventSource subsetUpdatedEventSource)
    {
      // All eleven dependencies are checked together before any context is built, so a null
      // argument fails here rather than later inside the container.
      AdvancedGuard.CheckValuesNotNull(new
                   {
                     resourceProvider, subsetTypeManager, validator,
                     configManager, installationPathResolver, generalUnsafeExecuter,
                     antivirusBasesProperties, antispamBasesProperties, logger, eventRegistry, subsetUpdatedEventSource
                   });

      var args = new Dictionary<string, object>
                   {
                     { "resourceProvider", resourceProvider },
                     { "subsetTypeManager", subsetTypeManager },
                     { "validator", validator },
                     { "configManager", configManager },
                     { "installationPathResolver", installationPathResolver },
                     { "generalUnsafeExecuter", generalUnsafeExecuter },
                     { "antivirusBasesProperties", antivirusBasesProperties },
                     { "antispamBasesProperties", antispamBasesProperties },
                     { "logger", logger },
                     { "eventRegistry", eventRegistry },
                     { "subsetUpdatedEventSource", subsetUpdatedEventSource }
                   };

      // The dictionary keys must match the parameter names referenced in the container definition;
      // renaming one here without changing the definition leaves that object unresolved when the
      // context is built.
      _applicationContext = new ParametrizedContextFactory().CreateApplicationContext(null, ContainerFileName, args);
    }
    
    #region ILicensingFacade Members

    /// <summary>
    /// Each getter resolves from the one context created in the constructor, so whether callers
    /// share an instance depends on the definition's scope, not on this class.
    /// </summary>
    public ILicensingProvider GetLicensingProvider()
    {
      return (ILicensingProvider)_applicationContext.GetObject(LicensingProviderName);
    }

    public ILicensingKeyDataProvider GetLicensingKeyDataProvider()
    {
      return (ILicensingKeyDataProvider)_applicationContext.GetObject(LicensingKeyDataProviderName);
    }

    public ILicensingStatusProvider GetLicensingStatusProvider()
    {
      return (ILicensingStatusProvider)_applicationContext.GetObject(LicensingStatusManagerName);
    }

    /// <summary>
    /// The refresher and reloader are looked up by type, so the container must hold exactly one
    /// object of each type.
    /// </summary>
    public ILicensingStatusRefresher GetLicensingStatusRefresher()
    {
      return _applicationContext.GetObject<ILicensingStatusRefresher>();
    }

    public ILicensingReloader GetLicensingReloader()
    {
      return _applicationContext.GetObject<ILicensingReloader>();
    }

    #endregion
  }
}
