/*
 * Gives facade states the state manager for transitions and the scanner entry points through which
 * the create-engine and fallback states re-issue calls.
 */
namespace Enterprise.Scanning.Antivirus.Internal.AntivirusEngineFacadeStates
{
	#region using directives

	using global::Updater.BusinessRules.Interfaces;

	#endregion

	#region IAntivirusEngineFacadeStateContext Interface

	internal interface IAntivirusEngineFacadeStateContext
	{
		#region Properties (3)

		IAntivirusEngineFacadeStateManager StateManager { get; }

		IAntivirusScanner AntivirusScanner { get; }

		IScanner Scanner { get; }

		#endregion Properties
	}

	#endregion
}
