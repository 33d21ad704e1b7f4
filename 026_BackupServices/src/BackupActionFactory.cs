/*
 * Pairs an action id with a fixed delegate that takes a culture name and an object id; every
 * CreateActionExecuter call returns that same stored delegate.
 */
using System;
using Enterprise.Common;

namespace BackupServices
{
	public class BackupActionFactory : IBackupActionFactory
	{
		private readonly Action<string, long> _action;
		
		public BackupActionFactory(string id, Action<string, long> action)
		{
			Guard.CheckNotEmpty(id, "id");
			Guard.CheckNotNull(action, "action");
			
			ActionId = id;
			_action = action;
		}

		public string ActionId { get; private set;}

		public Action<string, long> CreateActionExecuter()
		{
			return _action;
		}
	}
}
