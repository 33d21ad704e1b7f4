/*
 * SQL Server administration helpers built on the generic command extensions. They check for,
 * create and drop databases, create users, check and grant permissions, and test whether tables
 * exist. Identifiers placed into DDL text are quoted through a server round trip to QUOTENAME,
 * while values in queries travel as parameters. When a database is created with extra filegroups,
 * every file goes into the directory that holds the master database's primary data file.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.Common.DatabaseAccess
{
    public static class SqlServerDatabaseUtilities
    {
        public static void DeleteDatabase(this DbConnection connection, string databaseName)
        {
            AdvancedGuard.CheckValuesNotNull(connection);

            Guard.CheckNotEmpty(databaseName, "databaseName");

            // Pooled idle connections can keep the database in use, which makes DROP DATABASE
            // fail, so all pools are cleared first.
            SqlConnection.ClearAllPools();
            connection.ExecuteNonQuery("DROP DATABASE " + QuoteName(connection, databaseName));
        }

        public static bool DatabaseExists(this DbConnection connection, string databaseName)
        {
            AdvancedGuard.CheckValuesNotNull(connection, databaseName);

            const string databaseExistSql = "select 1 where db_id(@p_databaseName) is not null";
            // When db_id returns null the query yields no row, so the default 0 applies and the
            // result is false.
            return connection.DefaultableExecuteScalar(
                databaseExistSql,
                new Dictionary<string, object> { { "@p_databaseName", databaseName } },
                () => default(int)) == 1;
        }

        public static void CreateDatabase(this DbConnection connection, string databaseName, IEnumerable<string> additionalFileGroupNames)
        {
            AdvancedGuard.CheckValuesNotNull(connection, databaseName, additionalFileGroupNames);

            string quotedDatabaseName = QuoteName(connection, databaseName);

            var queryBuilder = new StringBuilder();
            queryBuilder.AppendLine("CREATE DATABASE " + quotedDatabaseName);
            // With no filegroups, the server's default file placement is used.
            if (additionalFileGroupNames.Any())
            {
                string databasesBinPath = GetDatabasesBinPath(connection);
                // Example: database Shop with filegroup Archive gives ON PRIMARY (NAME =
                // [Shop_Shop], FILENAME = 'dir\Shop_Shop.mdf') followed by , FILEGROUP
                // [Shop_Archive] (NAME = [Shop_Archive], FILENAME = 'dir\Shop_Archive.ndf'), where
                // dir is the master data directory.
                queryBuilder.AppendFormat("ON PRIMARY {0}", GetFileGroupDefinition(databaseName, databaseName, databasesBinPath, "mdf"));

                additionalFileGroupNames.ForEach(fileGroupName => AddFileGroup(databaseName, fileGroupName, databasesBinPath, queryBuilder));
            }

            connection.ExecuteNonQuery(queryBuilder.ToString());
        }

        /// <returns>True if new database was created, False if database already exists.</returns>
        public static bool EnsureDatabaseExists(this DbConnection connection, string databaseName)
        {
            return EnsureDatabaseExists(connection, databaseName, Enumerable.Empty<string>());
        }

        /// <returns>True if new database was created, False if database already exists.</returns>
        public static bool EnsureDatabaseExists(this DbConnection connection, string databaseName, IEnumerable<string> additionalFileGroupNames)
        {
            AdvancedGuard.CheckValuesNotNull(connection, databaseName, additionalFileGroupNames);

            bool databaseExists = connection.DatabaseExists(databaseName);
            if (databaseExists)
            {
                return false;
            }

            connection.CreateDatabase(databaseName, additionalFileGroupNames);
            return true;
        }

        public static void TryCreateUserAndGrantHimPermissions(this DbConnection connection, string login, string domain, Action<string> grantPermissions)
        {
            AdvancedGuard.CheckValuesNotNull(connection);

            try
            {
                string loginName = domain + "\\" + login;
                // The 32 hex digits from the N format make the user name unique on each call; for
                // example, login app becomes app followed by a GUID without dashes.
                string userName = login + Guid.NewGuid().ToString("N");
                connection.ExecuteNonQuery("create user " + QuoteName(connection, userName) +
                                                  " for login " + QuoteName(connection, loginName) + " with default_schema=[dbo]");
                grantPermissions(userName);
            }
            catch (SqlException exception)
            {
                // Only error number 15063 is swallowed, and in that case grantPermissions is not
                // called; any other SQL error propagates.
                if (exception.Number != 15063)
                {
                    throw;
                }
            }
        }

        public static bool TableExists(this DbConnection connection, string tableName)
        {
            AdvancedGuard.CheckValuesNotNull(connection, tableName);

            // Because of the IsUserTable check, views and other objects with that name count as
            // missing.
            bool tableExists = connection.DefaultableExecuteScalar(
                "select 1 from sysobjects where id = object_id(@p_tableName) and objectproperty(id, N'IsUserTable') = 1",
                new Dictionary<string, object> { { "@p_tableName", tableName } },
                () => default(int)) == 1;

            return tableExists;
        }

        public static bool CheckPermission(this DbConnection connection, string securable, string securableClass, string permission)
        {
            AdvancedGuard.CheckValuesNotNull(connection, securableClass, permission);

            // A NULL result falls back to the default 0, so it reads as no permission.
            bool hasPermission = 1 == connection.DefaultableExecuteScalar(
                                          "select has_perms_by_name(@p_securable, @p_securableClass, @p_permission)",
                                          new Dictionary<string, object>
                                              {
                                                  { "@p_securable", securable },
                                                  { "@p_securableClass", securableClass },
                                                  { "@p_permission", permission },
                                              }, () => default(int));

            return hasPermission;
        }

        public static void GrantPermissionToUser(this DbConnection connection, string permission, string userName)
        {
            AdvancedGuard.CheckValuesNotNull(connection);
            Guard.CheckNotEmpty(permission, "permission");
            Guard.CheckNotEmpty(userName, "userName");

            string quotedUserName = QuoteName(connection, userName);
            // The permission text is inserted verbatim and must already be valid GRANT syntax, for
            // example select or execute; only the user name is quoted.
            connection.ExecuteNonQuery("grant " + permission + " to " + quotedUserName);
        }

        public static string QuoteName(this DbConnection connection, string name)
        {
            AdvancedGuard.CheckValuesNotNull(connection, name);

            // QUOTENAME wraps the name in brackets and doubles any closing brackets, so a]b
            // becomes [a]]b]. For input longer than 128 characters it returns NULL, which
            // ExecuteScalar rejects with an InvariantViolationException.
            return connection.ExecuteScalar<string>("select QUOTENAME(@p_name)", new Dictionary<string, object> { { "@p_name", name } });
        }

        public static string EscapeString(string value)
        {
            // Doubling single quotes lets the value sit inside a T-SQL string literal; null and
            // empty values are returned unchanged.
            return string.IsNullOrEmpty(value) ? value : value.Replace("'", "''");
        }

        private static void AddFileGroup(string databaseName, string fileGroupName, string databasesBinPath, StringBuilder queryBuilder)
        {
            // Closing brackets are doubled by hand here because the text is placed inside [ ]
            // without going through QUOTENAME.
            queryBuilder.AppendFormat(", FILEGROUP [{0}]", (databaseName + "_" + fileGroupName).Replace("]", "]]"));
            queryBuilder.AppendLine(GetFileGroupDefinition(databaseName, fileGroupName, databasesBinPath, "ndf"));
        }

        private static string GetDatabasesBinPath(this DbConnection connection)
        {
            // database_id 1 is master and file_id 1 is its primary data file; the directory of
            // that file is used for the new files.
            const string query = "SELECT physical_name FROM master.sys.master_files WHERE database_id = 1 AND file_id = 1";
            var masterDatabasePath = connection.ExecuteScalar<string>(query);
            return Path.GetDirectoryName(masterDatabasePath);
        }

        private static string GetFileGroupDefinition(string databaseName, string fileGroupName, string databasesBinPath, string extension)
        {
            string logicalName = (databaseName + "_" + fileGroupName).Replace("]", "]]");
            // The file name is escaped so that it can sit inside the single-quoted FILENAME
            // literal.
            string fileName = EscapeString(string.Format("{0}\\{1}_{2}.{3}", databasesBinPath, databaseName, fileGroupName, extension));
            return string.Format("(NAME = [{0}], FILENAME = '{1}')", logicalName, fileName);
        }
    }
}
