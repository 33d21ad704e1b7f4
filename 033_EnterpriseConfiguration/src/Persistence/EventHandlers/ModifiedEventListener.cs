/*
 * Relays the persistence manager's Modified event as a parameterless Modified event. The
 * subscription to the manager happens only once the Initializing event is raised, not in the
 * constructor.
 */
using System;

using Enterprise.Common;


namespace Enterprise.Configuration.Persistence.EventHandlers
{
	internal sealed class ModifiedEventListener
	{
		private readonly IPersistenceManager _manager;

		public event Action Modified = delegate
	      {};

		public ModifiedEventListener(PersistenceEvents events, IPersistenceManager manager)
		{
			Guard.CheckNotNull(events, "events");
			Guard.CheckNotNull(manager, "manager");

			_manager = manager;
			events.Initializing += OnInitializing;
		}

		private void OnInitializing()
		{
			// The sender and arguments are dropped, so subscribers only learn that a change
			// happened.
			_manager.Modified += (s, a) => Modified();
		}
	}
}
