using System;
using Enterprise.Common;
using Enterprise.Common.Mailing;
using Enterprise.Common.Threading;

namespace ExchangeWebServicesMailSender
{
	/// <summary>
	/// <see cref="IEmailSender"/> implementation which accepts lambdas as
	/// <see cref="ITransportingMessageBuilder"/> and <see cref="IMimeTransporter"/> providers.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Such implementation allows <see cref="ExchangeMailSenderFacade"/> to rely on Spring.Container
	/// for instantiation of <see cref="ITransportingMessageBuilder"/> and <see cref="IMimeTransporter"/>
	/// instances without leaking Spring.Container references outside of its implementation.
	/// </para>
	/// </remarks>
	public class LambdaInjectedEmailSender : EmailSender
	{
        private readonly Func<ITransportingMessageBuilder> _createTransportingMessageBuilder;
        private readonly Func<IMimeTransporter> _createMimeTransporter;

		/// <summary>
		/// Initializes the instance of <see cref="LambdaInjectedEmailSender"/> with specified arguments.
		/// </summary>
		/// <param name="jobExecuter">
		/// The instance of <see cref="IJobExecuter"/>.
		/// </param>
		/// <param name="createTransportingMessageBuilder">
		/// Lambda creating instance of <see cref="ITransportingMessageBuilder"/>.
		/// </param>
		/// <param name="createMimeTransporter">
		/// Lambda creating instance of <see cref="IMimeTransporter"/>.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="jobExecuter"/>
		/// is <c>null</c>.</exception>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="createTransportingMessageBuilder"/>
		/// is <c>null</c>.</exception>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="createMimeTransporter"/>
		/// is <c>null</c>.</exception>
		public LambdaInjectedEmailSender(IJobExecuter jobExecuter,
			Func<ITransportingMessageBuilder> createTransportingMessageBuilder, Func<IMimeTransporter> createMimeTransporter)
			: base(jobExecuter)
		{
			// Both factories are required; a null one throws at construction, not at first send.
			_createTransportingMessageBuilder = Guard.GetNotNull(
					createTransportingMessageBuilder, "createTransportingMessageBuilder");
			_createMimeTransporter = Guard.GetNotNull(createMimeTransporter, "createMimeTransporter");
		}

		#region Overrides of EmailSender

        /// <summary>
        /// Creates the instance of <see cref="ITransportingMessageBuilder"/>.
        /// </summary>
        /// <returns>
        /// The instance of <see cref="ITransportingMessageBuilder"/>.
        /// </returns>
        protected override ITransportingMessageBuilder CreateTransportingMessageBuilder()
        {
            // The delegate is called on every send, so each message gets a new builder from the
            // container.
            return _createTransportingMessageBuilder.Invoke();
        }

        /// <summary>
        /// Creates the instance of <see cref="IMimeTransporter"/>.
        /// </summary>
        /// <returns>
        /// The instance of <see cref="IMimeTransporter"/>.
        /// </returns>
        protected override IMimeTransporter CreateMimeTransporter()
        {
            return _createMimeTransporter.Invoke();
        }

        #endregion
    }
}
