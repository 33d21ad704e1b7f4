namespace BusinessRules.Antispam.OnScanActions
{
	using Enterprise.Configuration.ClientHolder.Interfaces;

	using Common;

	/// <summary>
	/// The backuper of the transport's scanned messages that the service container makes
	/// ("antispamMessageBackuper"); it backs up to the BackupObjectInserter it is given.
	/// </summary>
	public class TransportAntispamMessageBackuper : AntispamMessageBackuper
	{
		public TransportAntispamMessageBackuper(IExchangeServerEnvironment serverEnvironment, IConfigurationManager configurationManager, IAntispamConfigurationProvider antispamConfigurationProvider)
			: base(serverEnvironment, configurationManager, antispamConfigurationProvider)
		{
		}
	}
}
