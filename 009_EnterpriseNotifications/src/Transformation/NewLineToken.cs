/*
 * Token for a line break in the template, written out with StringBuilder's AppendLine terminator.
 */
using System.Text;

namespace Enterprise.Notifications.Transformation
{
	public sealed class NewLineToken : Token
	{
		public NewLineToken() : base(Constants.NewLine)
		{
		}

		public override void AppendValue(StringBuilder sb, IEntityValueProvider provider)
		{
			sb.AppendLine();
		}
	}
}
