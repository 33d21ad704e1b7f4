/*
 * Defines the kinds of licensing events as an enum. The members have no explicit values, so they
 * take the values 0 through 11 in declaration order, and each one sits in its own region.
 */
namespace Enterprise.Licensing
{
    public enum LicensingEventType
    {
        #region KeyAdded

        /// <summary>
        /// KeyAdded is 0. Inserting or reordering members shifts every later value, which matters
        /// wherever these numbers are stored or compared.
        /// </summary>
        KeyAdded,

        #endregion

        #region AdditionalKeyAdded

        AdditionalKeyAdded,

        #endregion

        #region KeyRemoved

        KeyRemoved,

        #endregion

        #region AdditionalKeyRemoved

        AdditionalKeyRemoved,

        #endregion

        #region StatusRequested

        StatusRequested,

        #endregion

        #region Fetched

        Fetched,

        #endregion

        #region FetchError

        FetchError,

        #endregion

        #region FetchFileError

        FetchFileError,

        #endregion

        #region FetchRegistryError

        FetchRegistryError,

        #endregion

        #region FetchBlacklistError

        FetchBlacklistError,

        #endregion

        #region InvalidKey

        InvalidKey,

        #endregion

        #region BasesCorrupted

        /// <summary>
        /// BasesCorrupted is the last member, with value 11.
        /// </summary>
        BasesCorrupted
        #endregion
    }
}
