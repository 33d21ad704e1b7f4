using System;
using System.Net;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.Common.Network
{
	public static class NetworkCredentialHelper
	{
		public static NetworkCredential CreateCredential (string account, string password)
		{
			Guard.CheckNotNull (account, "account");
			Guard.CheckNotNull (password, "password");

			if (account.Contains ("@"))
			{
				// These empty defaults go into the credential for any part the actions below leave
				// unset.
				var userName = String.Empty;
				var domainName = String.Empty;

				var ss = account.Split ('@');
				// The actions list the user before the domain, the reverse of the backslash
				// branch, to match where each part sits in its format.
				ss.GetMultiple (new Action<string>[]
                    {
                        user => userName = user.Trim (),
                        domain => domainName = domain.Trim ()
                    });

				return new NetworkCredential
                           {UserName = userName, Password = password, Domain = domainName};
			}
			if (account.Contains ("\\"))
			{
				var userName = String.Empty;
				var domainName = String.Empty;

				var ss = account.Split ('\\');
				ss.GetMultiple (new Action<string>[]
                    {
                        domain => domainName = domain.Trim (),
                        user => userName = user.Trim ()
                    });

				return new NetworkCredential
                           {UserName = userName, Password = password, Domain = domainName};
			}

			// Neither separator is present, so the whole account is used as the user name with "."
			// as the domain.
			return new NetworkCredential (account, password, ".");
		}
	}
}
