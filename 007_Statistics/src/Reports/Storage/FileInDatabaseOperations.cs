/*
 * Report bodies are kept as rows of dbo.Reports, keyed by name, behind the IFileOperations
 * interface. Construction creates that table when it is absent, so the factory must already reach
 * a working database. Each operation opens its own ThreadConnection, runs one parameterized
 * statement and disposes the connection at the end of its using block.
 */
using System.Collections.Generic;

using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;

#pragma warning disable 649

namespace Statistics.Reports.Storage
{
	public class FileInDatabaseOperations : IFileOperations
	{
		private readonly IDatabaseConnectionFactory _databaseConnectionFactory;

		public FileInDatabaseOperations(IDatabaseConnectionFactory databaseConnectionFactory)
		{
			AdvancedGuard.CheckValuesNotNull(databaseConnectionFactory);

			_databaseConnectionFactory = databaseConnectionFactory;

			// Runs once here so that the other operations can assume the table exists.
			EnsureReportsTableExists();
		}

		public void Store(string fileName, string body)
		{
			AdvancedGuard.CheckValuesNotNull(body);
			Guard.CheckNotEmpty(fileName, "fileName");

			using (var threadAdoConnection = new ThreadConnection(_databaseConnectionFactory))
			{
				// Name is the primary key and this is a plain insert, so storing a name that
				// already exists fails in the database rather than overwriting the row.
				var parameters = MakeReportNameParameter(fileName);
				parameters.Add("@p_body", body);

				DatabaseUtilities.ExecuteNonQuery(threadAdoConnection.Connection,
					"insert into dbo.Reports (Name, Body) values (@p_name, @p_body)",
					parameters);
			}
		}

		public string Read(string fileName)
		{
			Guard.CheckNotEmpty(fileName, "fileName");

			using (var threadAdoConnection = new ThreadConnection(_databaseConnectionFactory))
			{
				return DatabaseUtilities.ExecuteScalar<string>(threadAdoConnection.Connection,
					"select Body from dbo.Reports where Name = @p_name",
					MakeReportNameParameter(fileName));
			}
		}

		public void Delete(string fileName)
		{
			Guard.CheckNotEmpty(fileName, "fileName");

			using (var threadAdoConnection = new ThreadConnection(_databaseConnectionFactory))
			{
				DatabaseUtilities.ExecuteNonQuery(threadAdoConnection.Connection,
					"delete from dbo.Reports where Name = @p_name",
					MakeReportNameParameter(fileName));
			}
		}

		public bool Exists(string fileName)
		{
			Guard.CheckNotEmpty(fileName, "fileName");

			using (var threadAdoConnection = new ThreadConnection(_databaseConnectionFactory))
			{
				// Because Name is the primary key the count is 0 or 1, so this is true exactly
				// when a row with that name exists.
				return 1 == DatabaseUtilities.ExecuteScalar<int>(threadAdoConnection.Connection,
					"select count(1) from dbo.Reports where Name = @p_name",
					MakeReportNameParameter(fileName));
			}
		}

		private void EnsureReportsTableExists()
		{ 
			using (var threadAdoConnection = new ThreadConnection(_databaseConnectionFactory))
			{
				if (threadAdoConnection.Connection.TableExists("Reports"))
				{
					return;
				}

				DatabaseUtilities.ExecuteNonQuery(threadAdoConnection.Connection,
@"
create table dbo.Reports (
	Name nvarchar(250) primary key,
	Body nvarchar(max) not null,
) on [PRIMARY]");
			}
		}

		private static Dictionary<string, object> MakeReportNameParameter(string fileName)
		{
			return new Dictionary<string, object>
			{
				{ "@p_name", fileName }
			};
		}
	}
}
