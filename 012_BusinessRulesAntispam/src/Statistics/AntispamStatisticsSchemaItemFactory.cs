using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam.Statistics
{
	/// <summary>
	/// Builds statistics rows tagged with this server's host name.
	/// </summary>
	public class AntispamStatisticsSchemaItemFactory : IAntispamStatisticsSchemaItemFactory
	{
		private readonly string _serverHostName;

		public AntispamStatisticsSchemaItemFactory(string serverHostName)
		{
			_serverHostName = serverHostName;
		}

		public AntispamStatisticsSchema CreateAntispamStatisticsSchemaItem(KasStatus verdict, ulong messageSize)
		{
			// Count is left unset here, so it is filled by the statistics layer.
			return new AntispamStatisticsSchema()
					{
						ServerIdentifier = _serverHostName,
						Verdict = verdict,
						Size = messageSize
					};
		}
	}
}
