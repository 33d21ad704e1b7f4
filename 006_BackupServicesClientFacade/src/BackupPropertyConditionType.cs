/*
 * Selects which fields of BackupPropertyCondition apply; the values run from 0 in declaration
 * order, so reordering changes their meaning.
 */
#region Using directives

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;

#endregion

namespace BackupServices.ClientFacade
{
    [Guid("2E2AE37E-7517-4b8d-A91B-BA32662DCC88")]
	[ComVisible(true)]

	public enum BackupPropertyConditionType
    {
        SingleValueCondition,
        IntervalCondition,
        EnumeratingCondition,
        TextSearchCondition,
        MultiColumnEnumToken
    }
}
