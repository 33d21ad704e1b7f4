/*
 * Extension methods that turn serialized ADO recordset bytes into XML. The bytes are loaded into a
 * binary ADO stream and a recordset is opened from it. The recordset is then copied through
 * OleDbDataAdapter into a DataSet table named "Result", which is written out as XML that includes
 * its schema.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ADODB;

namespace BackupServices.Utilities
{
	public static class AdoDb
	{
		public static Recordset RestoreRecordset(this byte[] serializedRecordsetData)
		{
			var serializedRecordsetHolder = new StreamClass();
			serializedRecordsetHolder.Open(Missing.Value, ConnectModeEnum.adModeUnknown, StreamOpenOptionsEnum.adOpenStreamUnspecified, string.Empty, string.Empty);
			try
			{
				serializedRecordsetHolder.Type = StreamTypeEnum.adTypeBinary;
				serializedRecordsetHolder.Write(serializedRecordsetData);
				// Rewinds after writing so the recordset reads from the first byte, not from the
				// end.
				serializedRecordsetHolder.Position = 0;

				var restoredRecordset = new RecordsetClass();
				restoredRecordset.Open(serializedRecordsetHolder, Missing.Value, CursorTypeEnum.adOpenUnspecified, LockTypeEnum.adLockUnspecified, -1);

				return restoredRecordset;
			}
			finally
			{
				serializedRecordsetHolder.Close();
				Marshal.FinalReleaseComObject(serializedRecordsetHolder);
			}
		}

		public static DataSet ToDataSet(this Recordset recordset)
		{
			var dataSet = new DataSet();
			using (var dataAdapter = new OleDbDataAdapter())
			{
				dataAdapter.Fill(dataSet, recordset, "Result");
			}

			return dataSet;
		}

		public static string ToSerializedXmlWithSchema(this DataSet dataSet)
		{
			using (var buffer = new MemoryStream())
			{
				dataSet.WriteXml(buffer, XmlWriteMode.WriteSchema);

				// WriteXml leaves the position at the end, so it is rewound before the text is
				// read back.
				buffer.Seek(0, SeekOrigin.Begin);

				using (var bufferReader = new StreamReader(buffer))
				{
					var serializedXml = bufferReader.ReadToEnd();

					return serializedXml;
				}
			}
		}
	}
}
