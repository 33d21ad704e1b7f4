/*
 * An XML-serializable record for one stored report: its name, type, detalization, generation time,
 * time frame and the name under which its body is stored. XmlSerializer cannot write
 * DateTimeOffset directly, so those three properties are ignored and exposed through string twins
 * in XmlConvert format. An empty or missing element reads back as default(DateTimeOffset).
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;

namespace Statistics.Reports.Storage
{
	[XmlRoot("report")]
	public class RegistryReportEntry
	{
		/// <summary>
		/// Needed by XmlSerializer, which creates the object first and then fills it through the
		/// property setters.
		/// </summary>
		public RegistryReportEntry()
		{
		}

		public RegistryReportEntry(IReport report, ReportType type, string fileName,
			ReportDetalization detalization, ReportTimeFrameLength length)
		{
			Guard.CheckNotNull(report, "report");
			Guard.CheckNotNull(fileName, "fileName");

			Name = report.Name;
			// The type comes from the argument rather than from report, although ReportStorage
			// passes report.Type.
			Type = type;
			Detalization = detalization;
			TimeOfGeneration = report.TimeOfGeneration;
			TimeFrameStart = report.TimeFrame.From;
			TimeFrameEnd = report.TimeFrame.To;
			TimeFrameLength = length;
			// The body file name also serves as the report's id, because StorageRegistry matches
			// reportId against it.
			BodyFileName = fileName;
		}

		[XmlElement("name")]
		public string Name { get; set; }

		[XmlElement("type")]
		public ReportType Type { get; set; }

		[XmlElement("detalization")]
		public ReportDetalization Detalization { get; set; }

		[XmlIgnore]
		public DateTimeOffset TimeOfGeneration { get; set; }

		[XmlElement("timeOfGeneration")]
		public string TimeOfGenerationXml
		{
			get { return XmlConvert.ToString(TimeOfGeneration); }
			set { TimeOfGeneration = ParseDateTimeOffset(value); }
		}

		[XmlIgnore]
		public DateTimeOffset TimeFrameStart { get; set; }

		[XmlElement("timeFrameStart")]
		public string TimeFrameStartXml
		{
			get { return XmlConvert.ToString(TimeFrameStart); }
			set { TimeFrameStart = ParseDateTimeOffset(value); }
		}

		[XmlIgnore]
		public DateTimeOffset TimeFrameEnd { get; set; }

		[XmlElement("timeFrameEnd")]
		public string TimeFrameEndXml
		{
			get { return XmlConvert.ToString(TimeFrameEnd); }
			set { TimeFrameEnd = ParseDateTimeOffset(value); }
		}

		private static DateTimeOffset ParseDateTimeOffset(string value)
		{
			// Guards against the empty value that an element written from an unset field could
			// carry.
			return string.IsNullOrEmpty(value) ? default(DateTimeOffset) : XmlConvert.ToDateTimeOffset(value);
		}

		[XmlElement("timeFrameLength")]
		public ReportTimeFrameLength TimeFrameLength { get; set; }

		[XmlElement("bodyFileName")]
		public string BodyFileName { get; set; }
	}
}
