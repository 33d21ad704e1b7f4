using Common.ActiveDirectoryConfigurationStorage;

namespace Service {
    /// <summary>
    /// Contains CLR 2.0 bugs work around methods which improve Common types static constructors invocation order.
    /// </summary>
    public static class ClrBugWalkaround {
        /// <summary>
        /// Forces the static constructor of the storage logger events type to run early, fixing the
        /// order in which Common types initialize.
        /// </summary>
        public static void DoWalkaround() {
            Common.ClrBugWalkaround.DoWalkaround<ActiveDirectoryStorageLoggerEvents>();
        }
    }
}
