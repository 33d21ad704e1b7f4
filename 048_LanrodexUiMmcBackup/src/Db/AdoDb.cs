/*
 * Parses an XML string into a DataSet, with DTD processing ignored and no resolver, and returns
 * its first table. It throws when the XML yields no tables.
 */
using System.Data;
using System.IO;
using System.Xml;

using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Db
{
	public static class AdoDb
	{
		public static DataTable DataTableFromXml(string value)
		{
			using (var ds = new DataSet())
			using (var sr = new StringReader(value))
			{
				var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
				using (var xr = XmlReader.Create(sr, settings))
				{
					ds.ReadXml(xr);
				}
				return ds.Tables[0];
			}
		}
	}
}
