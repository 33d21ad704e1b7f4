/*
 * Fixed name and data type name for the identity column; the name QuarantineID differs from
 * BackupColumnNames.Id, which is StoreObjectID.
 */
#region Using directives

using BackupServices.ClientFacade;

#endregion

namespace BackupServices.ClientFacade
{
    public static class IdentityColumn
    {
        #region Properties

        public static string Name
        {
            get { return "QuarantineID"; }
        }

        public static string DataTypeName
        {
            get { return "Identity"; }
        }

        #endregion
    }
}
