using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Enterprise.Common.Text
{
	/// <summary>
	/// Matching of e-mail address lists against address masks.
	/// </summary>
	public static class EmailListUtilities
	{
		/// <summary>
		/// Tells if every address matches at least one of the patterns.
		/// </summary>
		public static bool DoAllAddressesMatch(IEnumerable<string> addresses, IEnumerable<Regex> patterns)
		{
			AdvancedGuard.CheckValuesNotNull(addresses, patterns);
			return addresses.All(address => patterns.Any(pattern => pattern.IsMatch(address)));
		}
	}
}
