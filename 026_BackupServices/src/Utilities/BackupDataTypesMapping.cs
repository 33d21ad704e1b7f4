/*
 * Converts between client-facade query types and the legacy interop types. Property conditions and
 * sort rules are mapped to their interop form. An interop data page's recordset bytes are restored
 * through AdoDb and returned as a facade page holding XML with its schema.
 */
using System;
using System.Linq;
using ABackupPropertyCondition = BackupServices.ClientFacade.BackupPropertyCondition;
using ALogicalPropertyCondition = QuarantineBackup.Adapters.LegacyInterop.LogicalPropertyCondition;
using ABackupPropertyConditionType = BackupServices.ClientFacade.BackupPropertyConditionType;
using ALogicalPropertyConditionType = QuarantineBackup.Adapters.LegacyInterop.FilterConditionType;
using ASortingRule = BackupServices.ClientFacade.SortingRule;
using AOrderBySettings = QuarantineBackup.Adapters.LegacyInterop.OrderBySettings;
using AnODBC = QuarantineBackup.Adapters.LegacyInterop.SortingOrder;
using ABackupDataPage = BackupServices.ClientFacade.BackupDataPage;
using AnADBC = QuarantineBackup.Adapters.LegacyInterop.BackupDataPage;

namespace BackupServices.Utilities
{
	public static class BackupDataTypesMapping
	{
		public static ALogicalPropertyCondition[] MapConditions(ABackupPropertyCondition[] conditions)
		{
			// Maps the elements in order; a null array makes Array.ConvertAll throw
			// ArgumentNullException.
			return Array.ConvertAll(conditions, c => MapCondition(c));
		}

		public static ALogicalPropertyCondition MapCondition(ABackupPropertyCondition c)
		{
			// Booleans become VARIANT_BOOL shorts, and a null ListedValues becomes an empty object
			// array, with each int boxed.
			var result = new ALogicalPropertyCondition
			{
				PropertyName = c.PropertyName,
				ConditionType = MapConditionType(c.ConditionType),
				ExactValue = c.ExactValue,
				Equality = MapBoolToVariantBool(c.Equality),
				MinValue =  c.MinValue,
				ExcludeMinValue = MapBoolToVariantBool(c.ExcludeMinValue),
				MaxValue = c.MaxValue,
				ExcludeMaxValue = MapBoolToVariantBool(c.ExcludeMaxValue),
				ListedValues = (c.ListedValues ?? Enumerable.Empty<int>()).Cast<object>().ToArray()
			};

			return result;
		}

		public static AOrderBySettings MapOrderBy(ASortingRule sortingRule)
		{
			// Any direction other than Ascending maps to OdbcDesc.
			var orderBySettings = new AOrderBySettings
			                      	{
			                      		ColumnName = sortingRule.ColumnName,
			                      		SortingOrder = sortingRule.SortDirection == ClientFacade.ListSortDirection.Ascending
			                      		               	? AnODBC.OdbcAsc
			                      		               	: AnODBC.OdbcDesc
			                      	};
			return orderBySettings;
		}

		public static ABackupDataPage MapDataPage(AnADBC dataPage)
		{
			var dataSet = AdoDb.RestoreRecordset(dataPage.RecordsetData).ToDataSet();
			var backupDataPage = new ABackupDataPage
			                     	{
			                     		ObjectDataXml = dataSet.ToSerializedXmlWithSchema()
			                     	};
			return backupDataPage;
		}

		public static ALogicalPropertyConditionType MapConditionType(ABackupPropertyConditionType conditionType)
		{
			// Maps by member name, not numeric value, so each facade condition type needs a
			// same-named FilterConditionType member or Enum.Parse throws ArgumentException.
			return (ALogicalPropertyConditionType) Enum.Parse(typeof (ALogicalPropertyConditionType), conditionType.ToString());

		}

		public static short MapBoolToVariantBool(bool value)
	    {
			// Follows the COM VARIANT_BOOL convention, in which true is -1 (all bits set) and
			// false is 0.
			return (short)(value ? -1 : 0);
	    }
	}
}
