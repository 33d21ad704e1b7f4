/*
 * Contract for tracking connected server names: creating, adding and removing connections, with
 * events for additions, removals, creation and duplicates.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Ui.Mmc.ConnectionManagement
{
	public interface IServerConnectionManager
	{
		IEnumerable<string> ConnectedServers { get; }
		event Action<string> ConnectionAdded; 
		event EventHandler<ConnectionAddingEventArgs> ConnectionCreating;
		event Action<string> ConnectionRemoved;
		event Action<string> DuplicateConnectionCreating; 
		void CreateConnection();
		void AddConnection(string serverName);
		void RemoveConnection(string serverName);
	}
}
