using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Security;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Enterprise.Common;
using Enterprise.Common.Logging;
using ExchangeWebServicesMailSender.WebReference;

namespace ExchangeWebServicesMailSender
{
	internal sealed class ExchangeWebServices : IExchangeWebServices
	{
		#region nested classes

		/// <summary>
		/// A proxy that bypasses every host, so the service is called directly whatever the system
		/// proxy settings say.
		/// </summary>
		private class NoProxy : IWebProxy
		{
			public ICredentials Credentials { get; set; }

			public Uri GetProxy(Uri destination)
			{
				return destination;
			}

			public bool IsBypassed(Uri host)
			{
				return true;
			}
		}

		#endregion

		private readonly string _exchangeWebServicesUrl;
		private readonly IComponentLogger<LogEventType> _logger;
		private readonly CultureInfo _cultureInfo;

		/// <summary>
		/// Accepts only those remote certificates of Exchange Web Services endpoints
		/// that pass the standard validation.
		/// </summary>
		static ExchangeWebServices()
		{
			// This is process-wide: setting it replaces any callback set elsewhere in the
			// application and affects every HTTPS call.
			ServicePointManager.ServerCertificateValidationCallback =
				(sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
		}

		public ExchangeWebServices(
			string exchangeWebServicesUrl,
			ICredentials credential,
			IComponentLogger<LogEventType> logger,
			string uiCultureName)
		{
			AdvancedGuard.CheckValuesNotNull(new {exchangeWebServicesUrl, credential, logger, uiCultureName});

			_exchangeWebServicesUrl = exchangeWebServicesUrl;
			_logger = logger;
			// An unknown culture name throws CultureNotFoundException here; the culture is only
			// used to format error text.
			_cultureInfo = new CultureInfo(uiCultureName);

			Binding = new ExchangeServiceBinding
				{
					Url = exchangeWebServicesUrl,
					Credentials = credential,
					Proxy = new NoProxy(),
				};
		}

		#region IExchangeWebServices members

		/// <summary>
		/// Check response message for errors.
		/// </summary>
		/// <param name="response">
		/// The response to examine.
		/// </param>
		/// <exception cref="ArgumentNullException"><paramref name="response"/> is <c>null</c>.</exception>
		/// <exception cref="InvalidOperationException">
		/// Response is reporting error.
		/// </exception>
		public void CheckResponse(BaseResponseMessageType response)
		{
			Guard.CheckNotNull(response, "response");

			ResponseMessageType responseMessage = GetFirstResponseMessage(response);
			// Only the first response message is inspected; errors in later messages of a batch
			// pass without an exception.
			if (responseMessage != null && responseMessage.ResponseClass == ResponseClassType.Error)
				throw new InvalidOperationException(FormatErrorMessage(responseMessage.MessageText));
		}

		/// <summary>
		/// Creates the message.
		/// </summary>
		/// <param name="message">
		/// The message.
		/// </param>
		/// <param name="targetFolder">
		/// The target folder.
		/// </param>
		/// <returns>
		/// Message ID.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// Any of the parameters is <c>null</c>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Response is reporting error.
		/// </exception>
		public ItemIdType CreateMessage(MessageType message, TargetFolderIdType targetFolder,
			MessageDispositionType messageDisposition)
		{
			Guard.CheckNotNull(message, "message");

			var createItemRequest = new CreateItemType
				{
					MessageDisposition = messageDisposition,
                    MessageDispositionSpecified = true,
					SavedItemFolderId = targetFolder,
					Items = new NonEmptyArrayOfAllItemsType {Items = new[] {message}},
				};

			// ExecuteRequest already throws on an error response, so reaching the lines below
			// means the first message was not an error.
			var response = ExecuteRequest<CreateItemType, CreateItemResponseType>(
				request => Binding.CreateItem(request), createItemRequest);

			var itemInfoResponseMessage = (ItemInfoResponseMessageType) GetFirstResponseMessage(response);
			ItemIdType messageId = itemInfoResponseMessage == null ||
				itemInfoResponseMessage.Items == null ||
				itemInfoResponseMessage.Items.Items == null ||
				itemInfoResponseMessage.Items.Items.Length == 0 ||
				itemInfoResponseMessage.Items.Items.First().ItemId == null
					? null
					: itemInfoResponseMessage.Items.Items.First().ItemId;

			// The ID is copied into a new object, so callers do not share the response's instance.
			return messageId == null
				? null
				: new ItemIdType
					{
						Id = messageId.Id,
						ChangeKey = messageId.ChangeKey
					};
		}

		/// <summary>
		/// Adds message attachments.
		/// </summary>
		/// <param name="messageId">
		/// Message ID.
		/// </param>
		/// <param name="attachments">
		/// Message attachment.
		/// </param>
		/// <returns>
		/// Attachment ID.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// Any of the parameters is <c>null</c>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Response is reporting error.
		/// </exception>
		public ItemIdType AddAttachmentsToMessage(ItemIdType messageId, IEnumerable<AttachmentType> attachments)
		{
			Guard.CheckNotNull(messageId, "messageId");
			Guard.CheckNotNull(attachments, "attachments");

			var createAttachmentRequest = new CreateAttachmentType
				{
					Attachments = attachments.ToArray(),
					ParentItemId = messageId
				};

			var response =
				ExecuteRequest<CreateAttachmentType, CreateAttachmentResponseType>(
						request => Binding.CreateAttachment(request), createAttachmentRequest);

			// The cast fails with InvalidCastException if the first message is of another type.
			var responseMessage = (AttachmentInfoResponseMessageType) GetFirstResponseMessage(response);
			if (responseMessage == null || responseMessage.Attachments == null || responseMessage.Attachments.Length == 0)
				return null;

            AttachmentIdType attachmentId = responseMessage.Attachments.First().AttachmentId;
            return attachmentId == null
					? null
					: new ItemIdType
						{
                            Id = attachmentId.RootItemId,
                            ChangeKey = attachmentId.RootItemChangeKey
						};
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="messageId">
		/// Message ID.
		/// </param>
		/// <param name="saveItemToFolder">
		/// "true" message is to be saved after sending, "false" otherwise.
		/// </param>
		/// <exception cref="InvalidOperationException">
		/// Response is reporting error.
		/// </exception>
		public void SendMessage(ItemIdType messageId, bool saveItemToFolder)
		{
			var sendItemRequest = new SendItemType
				{
					ItemIds = new[] {messageId},
					SaveItemToFolder = saveItemToFolder
				};

			ExecuteRequest<SendItemType, SendItemResponseType>(request => Binding.SendItem(request), sendItemRequest);
		}

		/// <summary>
		/// Deletes the message.
		/// </summary>
		/// <param name="messageId">
		/// Message ID.
		/// </param>
        /// <exception cref="InvalidOperationException">
        /// Response is reporting error.
        /// </exception>
		public void DeleteMessage(ItemIdType messageId)
		{
			var deleteItemRequest = new DeleteItemType {ItemIds = new[] {messageId}};
			ExecuteRequest<DeleteItemType, DeleteItemResponseType>(request => Binding.DeleteItem(request), deleteItemRequest);
		}

		/// <summary>
		/// Resolve the name.
		/// </summary>
		/// <param name="name">
		/// The name.
		/// </param>
		/// <returns>
		/// The found entry.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// Any of the parameters is <c>null</c>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Response is reporting error.
		/// </exception>
		public string ResolveName(string name)
		{
			var resolveNamesRequest = new ResolveNamesType
				{
					UnresolvedEntry = name,
                    ReturnFullContactData = false
				};

			ResolveNamesResponseType response;
			ResolveNamesResponseMessageType responseMessage;
			try
			{
				response = ExecuteRequest<ResolveNamesType, ResolveNamesResponseType>(
					request => Binding.ResolveNames(request), resolveNamesRequest);

				responseMessage = (ResolveNamesResponseMessageType) GetFirstResponseMessage(response);
			}
			catch (InvalidOperationException)
			{
				// Any failure reported by the service makes the name resolve to itself, so sending
				// goes on with the raw input.
				return name; // exception happened while Exchange was unable to resolve the name
			}

			// Multiple results still count as success; the exact-match search below chooses among
			// them.
			if (responseMessage.ResponseCode != ResponseCodeType.NoError &&
					responseMessage.ResponseCode != ResponseCodeType.ErrorNameResolutionMultipleResults)
				return name; // Exchange response doesn't give expected data, assume that it resolves to itself.

			ResolutionType[] resolutions = responseMessage.ResolutionSet.Resolution;

			// The match is on mailbox name without regard to case, e.g. "Smith" matches "SMITH";
			// otherwise the first resolution is used.
			ResolutionType exactResolution = Array.Find(resolutions, request => string.Compare(request.Mailbox.Name, name,
					StringComparison.OrdinalIgnoreCase) == 0);

			return exactResolution != null
				? exactResolution.Mailbox.EmailAddress ://found exact match
				resolutions.First().Mailbox.EmailAddress; //no exact match found, take the first found entry
		}

		public ExchangeServiceBinding Binding { get; private set; }

		#endregion

		#region IDisposable

		public void Dispose()
		{
			Binding.Dispose();
		}

		#endregion

		#region private methods

		private TResponse ExecuteRequest<TRequest, TResponse>(
			Expression<Func<TRequest, TResponse>> methodCall, TRequest requestArgs)
			where TRequest : class
			where TResponse : BaseResponseMessageType
		{
			// The body must be a direct method call such as request =>
			// Binding.CreateItem(request); any other shape fails this cast.
			string requestName = ((MethodCallExpression) methodCall.Body).Method.Name;
			LogRequest(requestName, requestArgs);

			// The expression is compiled on every call, which costs time but keeps the method name
			// readable for the log.
			TResponse response = methodCall.Compile().Invoke(requestArgs);

			// The response is logged before it is checked, so error responses still appear in the
			// log.
			LogResponse(response);

			CheckResponse(response);

			return response;
		}

		private void LogRequest<TRequest>(string requestName, TRequest request) where TRequest : class
		{
			var text = string.Concat(requestName, "\r\n", GetSerializedContents(request));
			_logger.Write(text, LogEventType.Request);
		}

		private void LogResponse<TResponse>(TResponse response) where TResponse : class
		{
			var text = GetSerializedContents(response);
			_logger.Write(text, LogEventType.Response);
		}

		private static ResponseMessageType GetFirstResponseMessage(BaseResponseMessageType response)
		{
			Guard.CheckNotNull(response, "response");

			return response.ResponseMessages == null
				|| response.ResponseMessages.Items == null
				|| response.ResponseMessages.Items.Length == 0
					? null
					: response.ResponseMessages.Items.First();
		}

		private string FormatErrorMessage(string rawErrorMessage)
		{
			return string.Format(_cultureInfo,
				"Exchange Web Services Error:\r\n" +
				"\tService URL: {0}\r\n" +
				"\tError details: {1}",
				_exchangeWebServicesUrl, rawErrorMessage);
		}

		private static string GetSerializedContents<T>(T value) where T : class
		{
			var formatter = new SoapFormatter();

			using (var stream = new MemoryStream())
			{
				try
				{
					formatter.Serialize(stream, value);
					stream.Flush();

					// Trailing CR and LF characters are trimmed, so log entries do not end in
					// blank lines.
					return Encoding.UTF8.GetString(stream.ToArray()).TrimEnd(Environment.NewLine.ToCharArray());
				}
				catch (SerializationException ex)
				{
					// If serialization fails, the log gets a description of the exception instead,
					// so logging never stops a send.
					return string.Format("Could not serialize " + value + " because of this exception:" + ex);
				}
			}
		}

		#endregion
	}
}
