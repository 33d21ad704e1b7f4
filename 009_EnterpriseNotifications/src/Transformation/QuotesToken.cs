/*
 * Token for a doubled quote in the template text, which is written to the output as a single quote
 * character.
 */
using System.Text;

namespace Enterprise.Notifications.Transformation
{
	public sealed class QuotesToken : Token
	{
		private const string Quotes = "\"";

		public QuotesToken() : base(Constants.Quotes)
		{
		}

		public override void AppendValue(StringBuilder sb, IEntityValueProvider provider)
		{
			sb.Append(Quotes);
		}
	}
}
