/*
 * Builds a map from each grid column's culture-neutral name to its localized header, then makes
 * the headers distinct. When several columns get the same localized text, every occurrence after
 * the first, in enumeration order, gets "#" and its position among the duplicates appended.
 */
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Resources.Strings;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "It's a model intentionally.")]
    public class QuarantineColumns
    {
        /// <summary>
        /// The values are resource strings, some of which may carry the "#n" suffix added below.
        /// </summary>
        public Dictionary<string, string> ColumnNameToLocalizedName { get; private set; }

        public QuarantineColumns( IResourceProvider resourceProvider )
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);
            ColumnNameToLocalizedName = new Dictionary<string, string>()
            {
                { "TimeSent", resourceProvider.GetString_Backup_TimeSent() },
                { "Subject", resourceProvider.GetString_Backup_Subject() },
                { "Verdict", resourceProvider.GetString_Backup_Verdict() },
                { "FromAddress", resourceProvider.GetString_Backup_From() },
                { "ToAddresses", resourceProvider.GetString_Backup_To() },
                { "CcAddresses", resourceProvider.GetString_Backup_Cc() },
                { "Size", resourceProvider.GetString_Backup_Size() },
                { "Source", resourceProvider.GetString_Backup_Type() },
                { "ObjectName", resourceProvider.GetString_Backup_ObjectName() },
                { "Virus", resourceProvider.GetString_Backup_Virus() },
                { "RoundedSize", resourceProvider.GetString_Backup_RoundedSize() },
                { "Path", resourceProvider.GetString_Backup_Path() },
                { "Type", resourceProvider.GetString_Backup_ObjectType() },
                { "TimeReceived", resourceProvider.GetString_Backup_TimeReceived() },
                { "EngineDatabaseCreationTime", resourceProvider.GetString_Backup_EngineDatabaseCreationTime() },
                { "ServerHostName", resourceProvider.GetString_Backup_ServerHostName() },
                { "VirtualServerName", resourceProvider.GetString_Backup_VirtualServerName() },
                { "ClusterName", resourceProvider.GetString_Backup_ClusterName() },
            };

            // For each entry, this counts how many earlier entries (Take(index)) carry the same
            // value. ToArray takes all counts before any value is rewritten, so the dictionary is
            // not modified while enumerated and later counts compare against the original texts.
            // Example: if three entries all localize to "X", the counts are 0, 1 and 2, giving
            // "X", "X#2" and "X#3".
            foreach ( var counterItem in ColumnNameToLocalizedName
                .Select( ( keyValue, index ) =>
                                               new
                                               {
                                                   keyValue,
                                                   count = ( from it
                                                                 in ColumnNameToLocalizedName.Take( index )
                                                             where it.Value == keyValue.Value
                                                             select it ).Count()
                                               } ).ToArray()
                .Where( it => it.count > 0 ) )
            {
                // Using count + 1 makes the first repeat "#2", while the first occurrence keeps
                // its text unsuffixed.
                ColumnNameToLocalizedName[ counterItem.keyValue.Key ] = counterItem.keyValue.Value + "#" + (counterItem.count + 1);
            }
        }
    }
}
