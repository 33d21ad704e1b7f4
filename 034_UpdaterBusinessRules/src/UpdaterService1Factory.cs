/*
 * Creates the COM factory by the CLSID of UpdaterServiceFactory, asks it for a version 1 updater,
 * and wraps the result in UpdaterService1.
 */
using System;
using Updater.Service;

namespace Updater.BusinessRules
{
  public class UpdaterService1Factory : IUpdaterService1Factory
  {
    public IUpdaterService1 CreateUpdater(UpdaterServiceSettings settings)
    {
      var factory = (IUpdaterServiceFactory)Activator.CreateInstance(Type.GetTypeFromCLSID(typeof(UpdaterServiceFactory).GUID));
      var updater = factory.CreateUpdater(UpdaterVersion.Version1, settings);

      return new UpdaterService1(updater);
    }
  }
}
