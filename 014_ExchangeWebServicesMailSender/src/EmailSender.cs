using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Mailing;
using Enterprise.Common.Threading;

namespace ExchangeWebServicesMailSender
{
	/// <summary>
	/// Sends email messages.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposable",
		Justification="Control is dependency injected and is not owned by this class.")]
	public abstract class EmailSender : IEmailSender
	{
		private readonly IJobExecuter _jobExecuter;
		/// <summary>
		/// The MethodInfo is looked up by name through reflection; renaming SendMessage or SendMime
		/// turns these into null and breaks the job executer calls.
		/// </summary>
		private readonly MethodInfo SendMessageMethodInfo = typeof(EmailSender).GetMethod("SendMessage");
		private readonly MethodInfo SendMimeMethodInfo = typeof(EmailSender).GetMethod("SendMime");

		/// <summary>
		/// Initializes <see cref="EmailSender"/>
		/// with specified <paramref name="jobExecuter"/>.
		/// </summary>
		/// <param name="jobExecuter">
		/// <see cref="IJobExecuter"/> responsible for executing tasks asynchronously.
		/// </param>
		/// <exception cref="ArgumentNullException"><paramref name="jobExecuter"/> is <c>null</c>.</exception>
		protected EmailSender(IJobExecuter jobExecuter)
		{
			// The executer is injected and not owned, so it is never disposed here.
			_jobExecuter = Guard.GetNotNull(jobExecuter, "jobExecuter");
		}

		#region protected methods

		/// <summary>
		/// Creates the instance of <see cref="ITransportingMessageBuilder"/>.
		/// </summary>
		/// <returns>
		/// The instance of <see cref="ITransportingMessageBuilder"/>.
		/// </returns>
		protected abstract ITransportingMessageBuilder CreateTransportingMessageBuilder();

		/// <summary>
		/// Creates the instance of <see cref="IMimeTransporter"/>.
		/// </summary>
		/// <returns>
		/// The instance of <see cref="IMimeTransporter"/>.
		/// </returns>
		protected abstract IMimeTransporter CreateMimeTransporter();

		#endregion

		#region Implementation of IEmailSender

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="message">
		/// The email message to send.
		/// </param>
        /// <exception cref="ArgumentNullException">message is <c>null</c>.</exception>
        /// <exception cref="InvalidOperationException">Messae could not be send.</exception>
		public void SendMessage(IEmailMessage message)
		{
            Guard.CheckNotNull(message, "message");

			// A fresh builder is created per message and disposed after sending, so builders never
			// carry state from one message to the next.
			using (ITransportingMessageBuilder messageBuilder = CreateTransportingMessageBuilder())
				messageBuilder
						.To(message.ToRecipients)
						.Cc(message.CcRecipients)
						.WithSender(message.Sender)
						.WithSubject(message.Subject)
						.WithBody(message.Body)
						.WithAttachments(message.Attachments)
						.WithBodyType(message.BodyType)
						.SendMessage();
		}

        /// <summary>
        /// Begins asynchronous call to <see cref="SendMessage"/> methods.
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
        /// <exception cref="ArgumentNullException">message is <c>null</c>.</exception>
        public IAsyncResult BeginSendMessage(
                IEmailMessage message, AsyncCallback callback, object state)
        {
            Guard.CheckNotNull(message, "message");

            // The message is captured by the lambda and read only when the job runs, so changes
            // made to it before then are what gets sent.
            return _jobExecuter.BeginInvoke(
                this, SendMessageMethodInfo, () => SendMessage(message), callback, state);
        }

        /// <summary>
        /// Blocks executing thread and waits for <see cref="BeginSendMessage"/> execution to finish.
        /// </summary>
        /// <param name="asyncResult">
        /// The reference to asynchronous operation of <see cref="BeginSendMessage"/>.
        /// </param>
        public void EndSendMessage(IAsyncResult asyncResult)
        {
            // The same MethodInfo as in BeginSendMessage is passed so the executer can match the
            // result to its operation; exceptions from the send surface here.
            _jobExecuter.EndInvoke(asyncResult, this, SendMessageMethodInfo);
        }

		/// <summary>
        /// Sends MIME content in form of the byte array.
		/// </summary>
		/// <param name="mimeContent">
        /// MIME content.
		/// </param>
        /// <exception cref="ArgumentNullException">mimeContent is <c>null</c>.</exception>
        /// <exception cref="InvalidOperationException">MIME could not be send.</exception>
		public void SendMime(byte[] mimeContent)
		{
            Guard.CheckNotNull(mimeContent, "mimeContent");

			// A new transporter is created and disposed per call, so a failed send does not reuse
			// a broken connection.
			using (IMimeTransporter mimeTransporter = CreateMimeTransporter())
                mimeTransporter.SendMime(mimeContent);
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
        /// <exception cref="ArgumentNullException">mimeContent is <c>null</c>.</exception>
        public IAsyncResult BeginSendMime(
                byte[] mimeContent, AsyncCallback callback, object state)
        {
            Guard.CheckNotNull(mimeContent, "mimeContent");

            // The byte array is captured, not copied, so it must stay unchanged until the job has
            // run.
            return _jobExecuter.BeginInvoke(
                this, SendMimeMethodInfo, () => SendMime(mimeContent), callback, state);
        }

        /// <summary>
        /// Blocks executing thread and waits for <see cref="BeginSendMime"/> execution to finish.
        /// </summary>
        /// <param name="asyncResult">
        /// The reference to asynchronous operation of <see cref="BeginSendMime"/>.
        /// </param>
        public void EndSendMime(IAsyncResult asyncResult)
        {
            _jobExecuter.EndInvoke(asyncResult, this, SendMimeMethodInfo);
        }
		#endregion
	}
}
