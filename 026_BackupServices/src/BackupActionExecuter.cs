using System;
using System.Collections.Generic;
using System.Linq;
using BackupServices.ClientFacade;
using Enterprise.Common;

namespace BackupServices
{
	public class BackupActionExecuter : IBackupActionExecuter
	{
		private readonly Dictionary<string, IBackupActionFactory> _actionIdToActionFactoryMap;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BackupActionExecuter"/> class.
		/// </summary>
		/// <param name="actionFactories">
		/// Collection of action factories to execute actions specified in <see cref="BackupActionDescriptor"/>.
		/// Must contains factories for all known actions.
		/// </param>
		public BackupActionExecuter(IEnumerable<IBackupActionFactory> actionFactories)
		{
			Guard.CheckNotNull(actionFactories, "actionFactories");

			// ToDictionary throws on two factories with the same ActionId, so duplicate
			// registrations fail at construction, not at execution.
			_actionIdToActionFactoryMap = actionFactories.ToDictionary(factory => factory.ActionId);
		}

		/// <summary>
		/// Performs specified action for object specified by <paramref name="objectId"/>.
		/// </summary>
		public void ExecuteAction(string actionId, long objectId, string cultureName)
		{
			IBackupActionFactory actionFactory;
			// An unknown or unregistered action id is reported as an ArgumentException rather than
			// ignored.
			if (!_actionIdToActionFactoryMap.TryGetValue(actionId, out actionFactory))
			{
				throw new ArgumentException("Invalid value of descriptor: no factory is registered for Id = " + actionId);
			}

			var action = actionFactory.CreateActionExecuter();
			// The delegate takes culture first and object id second, the reverse of this method's
			// parameter order.
			action(cultureName, objectId);
		}
	}
}
