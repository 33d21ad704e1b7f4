/*
 * Keeps the antivirus update status subset in step with the updater engine. Reading
 * CurrentBaseStats reports the stored issue date and record count, and assigning it records a
 * finished update, maps its result code and persists the subset through the inherited Save.
 * StatusSubset must be assigned before CurrentBaseStats is used, or an InvalidOperationException
 * is thrown.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.Utilities;
using Enterprise.Configuration.Subsets.Updates;
using Updater;
using Updater.BusinessRules.Interfaces;
using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;

namespace Enterprise.Updater.Tasks
{
	public class AntivirusConfigurationContainer : ConfigurationContainer<IAntivirusUpdaterTaskSubset>
	{
		private readonly IScanner _scanner;

		public AntivirusConfigurationContainer(ApplicationSettings applicationSettings, string logFilename, string workingPath, string backupPath, IScanner scanner, IComponentLogger componentLogger, ILicensingKeyDataProvider keyDataProvider)
			: base(applicationSettings, logFilename, workingPath, backupPath, componentLogger, keyDataProvider)
		{
			_scanner = Guard.GetNotNull(scanner, "scanner");
		}

		public IAntivirusUpdateStatusSubset StatusSubset { get; set; }

		public override BasesStats CurrentBaseStats
		{
			get
			{
				StatusSubsetIsNotNull();

				// The reported result is always NoError; only the date and record count come from
				// the stored subset.
				return new BasesStats(StatusSubset.IssueDate, StatusSubset.NumberOfRecords, global::Updater.BusinessRules.Interfaces.ResultCode.NoError);
			}
			set
			{
				StatusSubsetIsNotNull();

				StatusSubset.IssueDate = value.IssueDate;
				StatusSubset.DateOfLastUpdate = DateTime.Now;
				// SetResultCode saves the subset itself, so the record count read next is
				// persisted only by the final Save.
				SetResultCode(ResultCodeMapper.Map(value.LastOperationResult));
				StatusSubset.NumberOfRecords = _scanner.GetNumberOfRecords();
				Save();
			}
		}

		public override void SetResultCode(ResultCode resultCode)
		{
			base.SetResultCode(resultCode);

			StatusSubset.ResultCode = resultCode;
			StatusSubset.StatusDescription = EnumDescription.TryGet(resultCode);
			StatusSubset.Status = ResultCode2Status(StatusSubset.ResultCode);
			Save();
		}

		private void StatusSubsetIsNotNull()
		{
			Guard.CheckNotNull<IAntivirusUpdateStatusSubset, InvalidOperationException>(
			StatusSubset
			, () => new InvalidOperationException("StatusSubset is null"));
		}
	}
}
