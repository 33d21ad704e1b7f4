/*
 * Writes scan result headers onto a message after scanning, but only when AddXHeaders is set in
 * the advanced settings. A timed-out scan gets only the basic pair, an interceptor status of
 * ScanTimeOut and a version line. Otherwise the same basic pair with status Ok is followed by
 * status, method and rate headers and by one info header for each string the engine supplied. All
 * header names come from the NewHeaderNames given to the constructor.
 */
namespace BusinessRules.Antispam.OnScanActions
{
	using System.Linq;

	using Enterprise.Common;

	using global::Scanning.Antispam;

	using BusinessRules.Scanning;
	using BusinessRules.Scanning.Transport;

	using Exchange.Scanning.Antispam.Interfaces;

	using InterceptorContext;

	public class MessageHeadersWriter
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;
		private readonly NewHeaderNames _newHeaderNames;

		public MessageHeadersWriter(NewHeaderNames newHeaderNames, IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider, newHeaderNames);
			_antispamConfigurationProvider = antispamConfigurationProvider;
			_newHeaderNames = newHeaderNames;
		}

		public void OnMessageScanned(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			if (!_antispamConfigurationProvider.AdvancedSettings.AddXHeaders)
			{
				return;
			}

			MessageHeader[] newHeaders = messageScanContext.ScanResult.IsScanTimedOut
			                             	? CreateBasicMessageHeaders(messageScanContext.ScanResult, InterceptorStatus.ScanTimeOut)
			                             	: CreateMessageHeaders(messageScanContext.ScanResult, InterceptorStatus.Ok);

			// The Headers setter is given a fresh copy of the built array.
			messageScanContext.Message.Headers = newHeaders.ToArray();
		}

		private MessageHeader[] CreateBasicMessageHeaders(AntispamScanResult scanResult, InterceptorStatus interceptorStatus)
		{
			Guard.CheckNotNull(scanResult, "scanResult");

			// A new factory is built on each call from the configured interceptor status header
			// name.
			InterceptorStatusHeaderFactory interceptorStatusHeaderFactory = new InterceptorStatusHeaderFactory(_newHeaderNames.InterceptorStatus);

			// Gives text of the form "<binaries version>, Database issued on: <database time>",
			// with the time formatted by DateTime's default ToString for the current culture.
			string version = string.Format(
				"{0}, Database issued on: {1}",
				scanResult.BinariesVersion,
				scanResult.DataBaseInfo.GmtDateTime);

			var messageHeaders = new[]
			                     	{
			                     		interceptorStatusHeaderFactory.Create(interceptorStatus),
										new MessageHeader
										{
											Name = _newHeaderNames.Version,
											Value = version
										}
			                     	};
			return messageHeaders;
		}

		private MessageHeader[] CreateMessageHeaders(AntispamScanResult scanResult, InterceptorStatus interceptorStatus)
		{
			Guard.CheckNotNull(scanResult, "scanResult");

			// The basic headers are built first, so both paths start with the same two headers in
			// the same order.
			MessageHeader[] basicMessageHeaders = this.CreateBasicMessageHeaders(scanResult, interceptorStatus);

			var extendedMessageHeaders = new[]
			                             	{
			                             		new MessageHeader
			                             			{
			                             				Name = _newHeaderNames.Status,
			                             				Value = scanResult.EngineResult.Status.ToString()
			                             			},
			                             		new MessageHeader
			                             			{
			                             				Name = _newHeaderNames.Method,
			                             				Value = scanResult.EngineResult.Method
			                             			},
			                             		new MessageHeader
			                             			{
			                             				Name = _newHeaderNames.Rate,
			                             				Value = scanResult.EngineResult.Rate.ToString()
			                             			}
			                             	};

			var newHeaders = basicMessageHeaders
				.Concat(extendedMessageHeaders)
				.Concat(from infoHeader in scanResult.EngineResult.NewHeaders ?? new string[0]
				        select new MessageHeader
				               	{
				               		Name = _newHeaderNames.Info,
				               		Value = infoHeader
				               	});

			return newHeaders.ToArray();
		}
	}
}
