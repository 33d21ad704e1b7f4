/*
 * Declares the facade's state transitions: create-engine requests normal with its new engine or
 * fallback with a failure message; fallback requests create-engine on reload.
 */
namespace Enterprise.Scanning.Antivirus.Internal.AntivirusEngineFacadeStates
{
	#region using directives

	using global::Scanning.Antivirus.Engine;

	#endregion

	#region IAntivirusEngineFacadeStateManager Interface

	internal interface IAntivirusEngineFacadeStateManager
	{
		#region Methods (3)

		void SwitchToCreateEngineState();

		void SwitchToFallbackState(string fallbackReason);

		void SwitchToNormalState(IAntivirusEngine antivirusEngine);

		#endregion Methods
	}

	#endregion IAntivirusEngineFacadeStateManager Interface
}
