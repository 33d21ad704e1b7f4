/*
 * Provides the load, save, initialize and modify notifications of the persistence layer. Each
 * event starts with an empty handler, so raising it needs no null check.
 */
using System;

using Enterprise.Common;


namespace Enterprise.Configuration.Persistence
{
	public sealed class PersistenceEvents
	{
		public event Action Loading = delegate
			{
			};

		public event Action Saving = delegate
			{
			};

		public event Action Initializing = delegate
			{
			};

		public event Action Modified = delegate
			{
			};

		public Action<bool> ModifiedHandler { get; set; }

		/// <summary>
		/// Write-only. ModifiedHandler must be assigned before this setter runs, since it is
		/// invoked before the Modified event is raised.
		/// </summary>
		public bool IsModified
		{
			set
			{
				ModifiedHandler(value);
				Modified();
			}
		}

		public void RaiseLoading()
		{
			Loading();
		}

		public void RaiseSaving()
		{
			Saving();
		}

		public void RaiseInitializing()
		{
			Initializing();
		}
	}
}
