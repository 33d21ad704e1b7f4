/*
 * Pairs a report type with its display name so that it can be shown and compared in selection
 * lists. Equality and hashing use only the report type, so two instances with different names for
 * the same type are equal. ToString returns the display name, which is what list controls show for
 * it.
 */
using System;

using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Ui.Mmc.Controls.Reports.ViewModel
{
	public class LocalizedReportType: IEquatable<LocalizedReportType>
	{
		public LocalizedReportType(ReportType reportType, string localizedName)
		{
			ReportType = reportType;
			// The explicit name must pass GetNotEmpty, while the other constructor takes its name
			// from the type's localized value.
			LocalizedName = localizedName.GetNotEmpty("localizedName");
		}

		public LocalizedReportType(ReportType reportType, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(resourceProvider);

			ReportType = reportType;
			LocalizedName = reportType.GetLocalizedValue(resourceProvider);
		}

		public ReportType ReportType { get; private set; }

		public string LocalizedName { get; private set; }

		public bool Equals(LocalizedReportType other)
		{
			return !ReferenceEquals(other, null) && ReportType == other.ReportType;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as LocalizedReportType);
		}

		public override int GetHashCode()
		{
			return ReportType.GetHashCode();
		}

		public override string ToString()
		{
			return LocalizedName;
		}
	}
}
