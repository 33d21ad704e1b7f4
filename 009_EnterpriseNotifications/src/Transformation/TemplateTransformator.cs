/*
 * Expands a template by splitting it into tokens with the configured marker, then appending each
 * token's output in order. Example with the percent marker: "Host %SERVER_NAME%" yields the text
 * token "Host " and a placeholder token, and the placeholder is replaced by the provider's value.
 */
using System.Text;
using Enterprise.Common;

namespace Enterprise.Notifications.Transformation
{
	public sealed class TemplateTransformator : ITemplateTransformator
	{
		public static readonly TemplateTransformator PercentTemplateTransformator =
			new TemplateTransformator(Marker.PercentMarker);

		private readonly Marker _marker;

		public TemplateTransformator(Marker marker)
		{
			_marker = Guard.GetNotNull(marker, "marker");
		}

		#region ITemplateTransformator Members

		public string Transform(string templateText, IEntityValueProvider valueProvider)
		{
			// Empty templates are rejected rather than expanded to an empty string.
			Guard.CheckNotEmpty(templateText, "templateText");
			Guard.CheckNotNull(valueProvider, "valueProvider");

			var sb = new StringBuilder();

			// A fresh enumerator is created on each call because it carries its own cursor;
			// sharing one between calls would mix their positions.
			var tokens = new TokenEnumerator(templateText, _marker);
			foreach (Token token in tokens)
			{
				token.AppendValue(sb, valueProvider);
			}

			return sb.ToString();
		}

		#endregion
	}
}
