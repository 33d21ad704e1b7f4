/*
 * Placeholder token whose Value is the entity name. It appends whatever the provider returns for
 * that name.
 */
using System.Text;

namespace Enterprise.Notifications.Transformation
{
	internal sealed class TemplateToken : Token
	{
		public TemplateToken(string value) : base(value)
		{
		}

		public override void AppendValue(StringBuilder sb, IEntityValueProvider provider)
		{
			sb.Append(provider.GetValue(Value));
		}
	}
}
