/*
 * Exposes one service object under two interfaces, IUpdaterService and IBasesSet; the casts throw
 * if the object does not support both.
 */
using Enterprise.Common;
using Updater.Service;

namespace Updater.BusinessRules
{
  public class UpdaterService1 : IUpdaterService1
  {
    public UpdaterService1(object implementation)
    {
      Guard.CheckNotNull(implementation, "implementation");
      Updater = (IUpdaterService) implementation;
      Bases = (IBasesSet) implementation;
    }

    public IUpdaterService Updater { get; private set; }

    public IBasesSet Bases { get; private set; }
  }
}
