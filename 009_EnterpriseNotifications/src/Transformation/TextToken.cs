/*
 * Literal run of template text, copied to the output unchanged with no provider lookup.
 */
using System.Text;

namespace Enterprise.Notifications.Transformation
{
	internal sealed class TextToken : Token
	{
		public TextToken(string value) : base(value)
		{
		}

		public override void AppendValue(StringBuilder sb, IEntityValueProvider provider)
		{
			sb.Append(Value);
		}
	}
}
