/*
 * Adapts the generic updater configuration container to the antispam status subset. Reading the
 * current base stats takes only the issue date from the subset. Writing them stores the issue
 * date, stamps the local time of the last update, maps and sets the result code, and saves.
 * StatusSubset must be assigned before either accessor or SetResultCode is used, or
 * InvalidOperationException is thrown.
 */
using System;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.Utilities;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Updater.Tasks;
using Updater.BusinessRules.Interfaces;
using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;

namespace Updater.BusinessRules.SecurityForExchange
{
	public sealed class AntispamConfigurationContainer : ConfigurationContainer<IAntispamUpdaterTaskSubset>
	{
		/// <summary>
		/// The base constructor takes the bases folder before the backup folder, the reverse of
		/// this constructor's parameter order.
		/// </summary>
		public AntispamConfigurationContainer(ApplicationSettings applicationSettings, String logFilename, string antispamBasesBackupFolder, string antispamBasesFolder, IComponentLogger componentLogger, ILicensingKeyDataProvider keyDataProvider)
			: base(applicationSettings, logFilename, antispamBasesFolder, antispamBasesBackupFolder, componentLogger, keyDataProvider)
		{
		}

    	public IAntispamUpdateStatusSubset StatusSubset { get; set; }

    	public override BasesStats CurrentBaseStats
		{
			get
			{
				StatusSubsetIsNotNull();

				// The record count is always reported as 0 and the result as NoError, whatever the
				// subset holds.
				return new BasesStats(StatusSubset.IssueDate, 0, global::Updater.BusinessRules.Interfaces.ResultCode.NoError);
			}
			set
			{
				StatusSubsetIsNotNull();

				StatusSubset.IssueDate = value.IssueDate;
				StatusSubset.DateOfLastUpdate = DateTime.Now;
				// SetResultCode already saves, so setting this property saves twice.
				SetResultCode(ResultCodeMapper.Map(value.LastOperationResult));
				Save();
			}
		}

		private void StatusSubsetIsNotNull()
		{
			Guard.CheckNotNull(StatusSubset, () => new InvalidOperationException("StatusSubset is null"));
		}

		public override void SetResultCode(ResultCode resultCode)
		{
			base.SetResultCode(resultCode);

			StatusSubsetIsNotNull();

			StatusSubset.ResultCode = resultCode;
			StatusSubset.StatusDescription = EnumDescription.TryGet(resultCode);
			// Status is derived from the code just stored, so the subset's code, description and
			// status stay consistent.
			StatusSubset.Status = ResultCode2Status(StatusSubset.ResultCode);
			Save();
		}
	}
}
