/*
 * Transactional updater for the antispam bases. Its custom action receives the controller's result
 * code. It refreshes the Cytazo configuration files and then compiles the bases in the working
 * directory, unless nothing was downloaded and the smoke test passes. A KasException from these
 * steps becomes AntispamBaseCompilationFailedException. HandleUpdaterException first lets the
 * walkaround stop the service for corrupt-format bases, then defers to the base handling.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Services;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;
using Updater.BusinessRules.UpdaterTransactions;

namespace Updater.BusinessRules.SecurityForExchange
{
	public class AntispamUpdater : TransactionalUpdaterBase
	{
		
		public AntispamUpdater(
			TransactionalUpdaterParametersBase parameters,
			IAntispamCompiler compiler,
			IStoppable serviceStopper,
			ICytazoConfigurationUpdater cytazoConfigurationUpdater,
			IBasesSmokeTester basesSmokeTester)
			: base(parameters)
        {
			// All four collaborators must be non-null before any field is set.
			AdvancedGuard.CheckValuesNotNull(compiler, serviceStopper, cytazoConfigurationUpdater, basesSmokeTester);

			_compiler = compiler;
        	_serviceStopper = serviceStopper;
        	_cytazoConfigurationUpdater = cytazoConfigurationUpdater;
			_basesSmokeTester = basesSmokeTester;
		}

        protected override Action<UpdateControllerResultCode> CreateCustomAction()
        {
            return delegate(UpdateControllerResultCode resultCode)
            {
                try
                {
                    // When nothing was downloaded and the current bases pass the smoke test, there is
                    // nothing to refresh or compile; downloaded bases are always compiled.
                    if (resultCode == UpdateControllerResultCode.SuccessfulAndNothingWasDownloaded && _basesSmokeTester.PerformBasesSmokeTest())
                    {
                        return;
                    }
                    _cytazoConfigurationUpdater.UpdateCytazoConfiguration();
                    // The working directory is both source and destination, so the compiled file
                    // is written next to the bases it was built from.
                    _compiler.CompileBases(base.Parameters.ConfigurationContainer.ApplicationSettings.WorkingDirectory,
                        base.Parameters.ConfigurationContainer.ApplicationSettings.WorkingDirectory);
                }
                catch (KasException ex)
                {
                    // Only KasException is wrapped; any other exception leaves the action as it
                    // is.
                    throw new AntispamBaseCompilationFailedException("Antispam bases compilation failed.", ex);
                }
            };
        }

        protected override String Name
        {
            get { return "AntispamUpdater"; }
        }

		protected override void HandleUpdaterException(UpdaterException exception)
		{
			// The walkaround can only stop the service; it does not swallow the exception, which
			// still reaches the base handler.
			AntispamBaseCompilationFailedWalkaround.DoWalkaround(_serviceStopper, exception);

			base.HandleUpdaterException(exception);
		}

		private readonly IStoppable _serviceStopper;
		private readonly IAntispamCompiler _compiler;
		private readonly ICytazoConfigurationUpdater _cytazoConfigurationUpdater;
		private readonly IBasesSmokeTester _basesSmokeTester;
	}
}
