/*
 * Writes one line per notification to a log writer. The line is the stored template expanded
 * against the caller's value provider. The writer, transformator and non-empty template are fixed
 * at construction.
 */
using Enterprise.Common;
using Enterprise.Notifications.Transformation;

namespace Enterprise.Notifications.Notifiers
{
	public sealed class ProductLogNotifier : INotifier
	{
		private readonly ILogWriter _logWriter;
		private readonly string _productLogTemplate;
		private readonly ITemplateTransformator _templateTransformator;

		public ProductLogNotifier(ILogWriter logWriter, ITemplateTransformator templateTransformator,
		                          string productLogTemplate)
		{
			_logWriter = Guard.GetNotNull(logWriter, "logWriter");
			_templateTransformator = Guard.GetNotNull(templateTransformator, "templateTransformator");

			Guard.CheckNotEmpty(productLogTemplate, "productLogTemplate");
			_productLogTemplate = productLogTemplate;
		}

		#region INotifier Members

		public void Notify(IEntityValueProvider valueProvider)
		{
			// WriteLine rather than Write, so each notification ends its own line.
			_logWriter.WriteLine(_templateTransformator.Transform(_productLogTemplate, valueProvider));
		}

		#endregion
	}
}
