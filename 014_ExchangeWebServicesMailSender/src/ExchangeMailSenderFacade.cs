using System;
using System.Net;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Logging;
using Enterprise.Common.Mailing;
using Enterprise.Common.Threading;
using Spring.Context;
using Spring.Objects.Factory;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// <see cref="IEmailSender"/> implementation that uses Exchange Web Services.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Unlike many of standard .NET library SMTP email senders, ExchangeWebServicesMailSender.EmailSender uses
    /// <see cref="IApplicationContext"/> returned by <see cref="ParametrizedContextFactory"/> with specified
    /// XML container file "EmailSender.xml, MailSender".
    /// </para>
    /// <para>
    /// This allows for using Dependency Injection to tune some aspects of <see cref="IEmailSender"/>
    /// behavior without relying on Configutration Files.
    /// </para>
    /// </remarks>
    /// <seealso cref="IEmailSender"/>
    public sealed class ExchangeMailSenderFacade : IEmailSender, IDisposable
    {
        private const string LoggerObjectName = "logger";
        private const string ExchangeNetworkCredentialsObjectName = "exchangeNetworkCredentials";
        private const string ExchangeWebServiceUrlObjectName = "exchangeWebServicesUrl";
        private const string UiCultureName = "uiCultureName";

        /// <summary>
        /// Path to configuration file.
        /// </summary>
        private const string EmailSenderContainerFileName = "EmailSender.xml, MailSender";

        /// <summary>
        /// Name of IMessageBuilder instance in the container.
        /// </summary>
        private const string MessageBuilderName = "exchangeWebServicesMessageBuilderWithNameResolving";

        /// <summary>
        /// Name of IMimeTransporter instance in the container.
        /// </summary>
        private const string MimeTransporterName = "exchangeWebServicesMimeTransporter";
        private bool _disposed;
        private readonly IApplicationContext _applicationContext;
        private readonly IEmailSender _emailSender;

        /// <summary>
        /// Initializes the instance of <see cref="ExchangeMailSenderFacade"/> according to the specified
        /// settings and an InversionOfControl container.
        /// </summary>
        /// <param name="logger">
        /// <see cref="IComponentLogger"/>.
        /// </param>
        /// <param name="jobExecuter">
        /// <see cref="IJobExecuter"/>.
        /// </param>
        /// <param name="exchangeNetworkCredentials">
        /// <see cref="NetworkCredential"/>.
        /// </param>
        /// <param name="exchangeWebServicesUrl">
        /// URL to Exchange Web Services
        /// </param>
        /// <param name="uiCultureName">
        /// <see cref="string"/> specifying the culture name.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Any of the parameters other than <paramref name="logger"/> is <b>null</b>.
        /// </exception>
        /// <exception cref="EmptyStringArgumentException">
        /// <paramref name="exchangeNetworkCredentials"/> has <see cref="NetworkCredential.UserName"/> set to empty string.
        /// </exception>
        /// <seealso cref="IEmailSender"/>
        public ExchangeMailSenderFacade(
                IComponentLogger logger,
                IJobExecuter jobExecuter,
                NetworkCredential exchangeNetworkCredentials,
                string exchangeWebServicesUrl,
                string uiCultureName)
        {
            // The logger is left out of the null check on purpose, so a null logger is passed into
            // the container parameters as is.
            AdvancedGuard.CheckValuesNotNull(
                new { jobExecuter, exchangeNetworkCredentials, exchangeWebServicesUrl, uiCultureName });
            // An empty user name is rejected; a null credential has already failed on the check
            // above.
            Guard.CheckNotEmpty(exchangeNetworkCredentials.UserName, "exchangeNetworkCredentials.UserName");

            // These keys must match the names used in EmailSender.xml; renaming a constant without
            // the container file breaks resolution.
            var parameters = new System.Collections.Generic.Dictionary<string, object>
                {
                    {LoggerObjectName, logger},
                    {ExchangeNetworkCredentialsObjectName, exchangeNetworkCredentials},
                    {ExchangeWebServiceUrlObjectName, exchangeWebServicesUrl},
                    {UiCultureName, uiCultureName},
                };

            // The container is built once per facade and owned by it, so it is released in
            // Dispose.
            _applicationContext = new ParametrizedContextFactory().CreateApplicationContext(
                    null, EmailSenderContainerFileName, parameters);

            // The lambdas fetch builders and transporters from the container on each send; they
            // run after the constructor and after Dispose too, if a caller gets through.
            _emailSender = new LambdaInjectedEmailSender(
                    jobExecuter,
                    () => (ITransportingMessageBuilder) _applicationContext.GetObject(MessageBuilderName),
                    () => (IMimeTransporter) _applicationContext.GetObject(MimeTransporterName));
        }

        #region Implementation of IEmailSender

        /// <summary>
        /// Sends the message.
        /// </summary>
        /// <param name="message">
        /// The email message to send.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="message"/> is <b>null</b>.</exception>
        /// <exception cref="N:System.ObjectDisposedException">EmailSender is already disposed.</exception>
        public void SendMessage(IEmailMessage message)
        {
            AssertIsNotDisposed();
            _emailSender.SendMessage(message);
        }

        /// <summary>
        /// Begins asynchronous call to <see cref="SendMessage"/> method.
        /// </summary>
        /// <param name="message">
        /// The email message to send.
        /// </param>
        /// <param name="callback">
        /// The asynchronous callback.
        /// </param>
        /// <param name="state">
        /// The asynchronous state.
        /// </param>
        /// <returns>
        /// The instance of <see cref="IAsyncResult"/>, which
        /// allows you to determine asynchronous operation progress and to block asynchronous execution.
        /// </returns>
        public IAsyncResult BeginSendMessage(
                IEmailMessage message, AsyncCallback callback, object state)
        {
            // There is no disposed check here, unlike the synchronous path, so a disposed facade
            // can still queue work whose container is gone.
            return _emailSender.BeginSendMessage(message, callback, state);
        }

        /// <summary>
        /// Blocks executing thread and waits for <see cref="BeginSendMessage"/> execution to finish.
        /// </summary>
        /// <param name="asyncResult">
        /// The reference to asynchronous operation of <see cref="BeginSendMessage"/>.
        /// </param>
        public void EndSendMessage(IAsyncResult asyncResult)
        {
            // There is no disposed check here, so a pending result can still be collected after
            // Dispose.
            _emailSender.EndSendMessage(asyncResult);
        }

        /// <summary>
        /// Sends MIME content in form of the byte array.
        /// </summary>
        /// <param name="mimeContent">
        /// MIME content.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="mimeContent"/> is <c>null</c>.</exception>
        public void SendMime(byte[] mimeContent)
        {
            AssertIsNotDisposed();
            _emailSender.SendMime(mimeContent);
        }

        /// <summary>
        /// Begins asynchronous call to <see cref="SendMime"/> methods.
        /// </summary>
        /// <param name="mimeContent">
        /// MIME content.
        /// </param>
        /// <param name="callback">
        /// The asynchronous callback.
        /// </param>
        /// <param name="state">
        /// The asynchronous state.
        /// </param>
        /// <returns>
        /// The instance of <see cref="IAsyncResult"/>, which
        /// allows you to determine asynchronous operation progress and to block asynchronous execution.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="mimeContent"/> is <c>null</c>.</exception>
        public IAsyncResult BeginSendMime(
                byte[] mimeContent, AsyncCallback callback, object state)
        {
            AssertIsNotDisposed();
            return _emailSender.BeginSendMime(mimeContent, callback, state);
        }

        /// <summary>
        /// Blocks executing thread and waits for <see cref="BeginSendMime"/> execution to finish.
        /// </summary>
        /// <param name="asyncResult">
        /// The reference to asynchronous operation of <see cref="BeginSendMime"/>.
        /// </param>
        public void EndSendMime(IAsyncResult asyncResult)
        {
            AssertIsNotDisposed();
            _emailSender.EndSendMime(asyncResult);
        }
        #endregion
        #region Implementation of IDisposable

        /// <summary>
        /// <see cref="IDisposable.Dispose"/>
        /// </summary>
        public void Dispose()
        {
            // Dispose is not guarded by _disposed, so a second call disposes the container again.
            _applicationContext.Dispose();
            _disposed = true;
        }

        #endregion

        private void AssertIsNotDisposed()
        {
            Guard.CheckDisposed(_disposed, this);
        }
    }
}
