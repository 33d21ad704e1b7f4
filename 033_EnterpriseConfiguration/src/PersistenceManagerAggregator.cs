/*
 * Presents several persistence managers as one by running each Load, Validate and Save across them
 * in their given order. Any Modified event from an inner manager is raised again with the
 * aggregator as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Configuration
{
  public sealed class PersistenceManagerAggregator : IPersistenceManager
  {
    private readonly IList<IPersistenceManager> _managers;

    public PersistenceManagerAggregator(params IPersistenceManager[] managers)
    {
      // Both the array and every element are checked before any subscription is made, so a null
      // entry leaves no inner manager with a handler attached.
      Guard.CheckNotNull(managers, "managers");
      foreach (var manager in managers)
      {
        Guard.CheckNotNull(manager, "manager");
      }
      _managers = new List<IPersistenceManager>(managers);
      foreach (var manager in managers)
      {
        manager.Modified += (sender, args) => Modified(this, EventArgs.Empty);
      }
    }

    public bool IsModified
    {
      get { return _managers.Any(manager => manager.IsModified); }
    }

    public void Load()
    {
      foreach (IPersistenceManager manager in _managers)
      {
        manager.Load();
      }
    }

    public bool Validate()
    {
      // All stops at the first manager that fails, so later managers are not validated.
      return _managers.All(manager => manager.Validate());
    }

    public void Save()
    {
      // If one manager's Save throws, the managers before it have already saved and the later ones
      // do not run.
      foreach (IPersistenceManager manager in _managers)
      {
        manager.Save();
      }
    }

    public void OnLoading(object sender, EventArgs args)
    {
      Load();
    }

    public void OnSaving(object sender, EventArgs args)
    {
      Save();
    }

    public event EventHandler Modified = Actions.DoNothing<object, EventArgs>;
  }
}
