/*
 * A sequential COM struct pairing an object count with a 64-bit total, laid out in declaration
 * order for unmanaged callers.
 */
#region Using directives

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;

#endregion

namespace BackupServices.ClientFacade
{
    [Guid("D0AB12A3-015A-438c-8D2B-542B6D4CEA67")]
	[ComVisible(true)]

    [StructLayout(LayoutKind.Sequential)]
	
    public struct BriefCollectionSummary
    {
        #region Fields

        public int ObjectCount;
        public long TotalSize;

        #endregion
    }
}
