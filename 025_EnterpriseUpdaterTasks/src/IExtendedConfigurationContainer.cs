/*
 * Extends the updater's configuration container contract with a way to record a result code.
 */
namespace Enterprise.Updater.Tasks
{
    using global::Updater.BusinessRules.Interfaces;
    using Enterprise.Configuration.Subsets.Updates;
    using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;

    public interface IExtendedConfigurationContainer : IConfigurationContainer
    {
        /// <summary>
        /// Takes the ResultCode chosen by the alias above, from the updates configuration subset.
        /// </summary>
        void SetResultCode(ResultCode resultCode);
    }
}
