/*
 * Turns a server-name test into a handler for connection-adding events, cancelling the addition
 * when the test rejects the name.
 */
#region Using Directives

using System;
using Enterprise.Common;
using Enterprise.Ui.Mmc.ConnectionManagement;

#endregion

namespace Ui.Mmc.ConnectionManagement
{
	public sealed class ConnectionCreatingEventBinder
	{
		private readonly Predicate<string> _connectionTester;

		public ConnectionCreatingEventBinder(Predicate<string> connectionTester)
		{
            AdvancedGuard.CheckValuesNotNull(connectionTester);

			_connectionTester = connectionTester;
		}

		public void OnConnectionCreating(object sender, ConnectionAddingEventArgs args)
		{
            AdvancedGuard.CheckValuesNotNull(args);

			// If another handler has already cancelled, the short-circuit skips the tester, so no
			// connection attempt is made.
			args.Cancel = args.Cancel || !_connectionTester(args.ServerName);
		}
	}
}
