/*
 * Bundles the six services a report view model needs into one object so that they can be passed as
 * one argument. The constructor rejects any null service, and every property has a private setter,
 * so all six are set once and are never null afterwards.
 */
using System;

using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Common.Statistics;

namespace Ui.Mmc.Controls.Reports.ViewModel
{
	public class ReportViewModelArguments
	{
		/// <exception cref="ArgumentNullException"><paramref name="validator"/>, <paramref name="userNotifier"/>, <paramref name="currentTimeProvider"/>, <paramref name="emailTester"/>, <paramref name="reportFullNameGenerator"/> or <paramref name="resourceProvider"/> is null.</exception>
		public ReportViewModelArguments(IValidator validator, IUserNotifier userNotifier, ICurrentTimeProvider currentTimeProvider, 
			IEmailTester emailTester, IReportFullNameGenerator reportFullNameGenerator, IResourceProvider resourceProvider)
		{
			// All six services are checked in one call before any property is assigned, so a
			// failing check leaves no partly filled instance.
			AdvancedGuard.CheckValuesNotNull(validator, userNotifier, currentTimeProvider, emailTester, reportFullNameGenerator, resourceProvider);
			Validator = validator;
			UserNotifier = userNotifier;
			CurrentTimeProvider = currentTimeProvider;
			EmailTester = emailTester;
			ReportFullNameGenerator = reportFullNameGenerator;
			ResourceProvider = resourceProvider;
		}

		public IValidator Validator { get; private set; }
		public IUserNotifier UserNotifier { get; private set; }
		public ICurrentTimeProvider CurrentTimeProvider { get; private set; }
		public IEmailTester EmailTester { get; private set; }
		public IReportFullNameGenerator ReportFullNameGenerator { get; private set; }
		public IResourceProvider ResourceProvider { get; private set; }
	}
}
