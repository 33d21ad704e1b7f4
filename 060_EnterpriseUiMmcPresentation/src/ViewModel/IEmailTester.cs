/*
 * Declares one method that attempts to send a test email to the given addresses.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	[CLSCompliant(true)]
	public interface IEmailTester
	{
		void TrySendTestEmail ( string emailAddresses );
	} //IEmailTester
}
