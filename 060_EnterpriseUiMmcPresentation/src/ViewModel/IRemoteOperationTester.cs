using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	[CLSCompliant(true)]
	public interface IRemoteOperationTester
	{
		/// <summary>
		/// Sends a test notification and reports the result to the user.
		/// </summary>
		void TestRemoteOperation( Func < bool > remoteOperation, string operationCaption, string operationCompletedSuccessfullyDescription, string operationFailedDescription );
	} //IRemoteOperationTester
} //ns
