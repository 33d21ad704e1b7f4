using System.Text.RegularExpressions;

namespace Enterprise.Common.Text
{
	/// <summary>
	/// Turns a wildcard mask into a regular expression matching the whole text, case ignored:
	/// '*' stands for any run of characters, '?' for one character, e.g. "*@example.com".
	/// </summary>
	public static class WildcardPatternFactory
	{
		public static Regex Create(string pattern)
		{
			Guard.CheckNotNull(pattern, "pattern");
			var expression = Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".");
			return new Regex("^" + expression + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		}
	}
}
