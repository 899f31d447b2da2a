/*
 * Gives migration classes helpers that change a SQLite schema by building SQL text and running it
 * on the connection of the transaction passed to Up. Migrator calls Up, which stores that
 * connection and then runs the subclass's UpInternal, so the helpers only work from inside
 * UpInternal. DropColumn removes a column by rebuilding the table. It reads the table's CREATE
 * statement from sqlite_master, edits it into a temp table without the column, copies the rows,
 * drops the original and renames the temp table. Every failing command is rethrown as a
 * MigrationException carrying its SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Repository.Migrations
{
    /// <summary>
    /// A MigrationBase provides all tools necessary to upgrade from one version to another.
    /// This class has to be implemented by all classes that are used to upgrade to a specific version.
    /// Those classes have to be annotated with a <see cref="MigrationAttribute"/> containing the corresponding version number.
    /// </summary>
    public abstract class MigrationBase
    {
        private const string migrationErrorString = "Error during migration running command {0}.";

        private const string notNullString = "NOT NULL";
        private const string primaryKeyString = "PRIMARY KEY";
        private const string uniqueString = "UNIQUE";

        /// <summary>
        /// Set by Up and null until then, so a helper called outside Up fails, and that failure is
        /// wrapped in a MigrationException like any other.
        /// </summary>
        private IDbConnection connection;

        protected abstract void UpInternal();

        /// <summary>
        /// Committing or rolling back is left to the caller; Migrator runs all migrations and the
        /// version row in one transaction.
        /// </summary>
        public void Up(IDbTransaction transaction)
        {
            connection = transaction.Connection;

            UpInternal();
        }

        /// <summary>
        /// The shorter overloads fill the missing arguments with no default, nullable, not primary
        /// key and not unique, and each ends in the seven-argument form.
        /// </summary>
        protected void AddColumn(string tableName, string columnName, ColumnType columnType)
        {
            AddColumn(tableName, columnName, columnType, string.Empty, true, false, false);
        }

        protected void AddColumn(string tableName, string columnName, ColumnType columnType, string defaultValue)
        {
            AddColumn(tableName, columnName, columnType, defaultValue, true, false, false);
        }

        protected void AddColumn(string tableName, string columnName, ColumnType columnType, string defaultValue, bool allowNull)
        {
            AddColumn(tableName, columnName, columnType, defaultValue, allowNull, false, false);
        }

        protected void AddColumn(string tableName, string columnName, ColumnType columnType, string defaultValue, bool allowNull, bool primaryKey)
        {
            AddColumn(tableName, columnName, columnType, defaultValue, allowNull, primaryKey, false);
        }

        protected void AddColumn(string tableName, string columnName, ColumnType columnType, string defaultValue, bool allowNull, bool primaryKey, bool isUnique)
        {
            // SQLite refuses to add a NOT NULL column without a default because existing rows
            // would have no value, so this check fails before any SQL is sent.
            if (string.IsNullOrEmpty(defaultValue) && !allowNull)
            {
                throw new InvalidOperationException("You must set a default value for not null fields.");
            }

            // Example: AddColumn("T", "C", type, "0", false, false, true) builds ALTER TABLE T ADD
            // C followed by the type's ToString text, then DEFAULT(0) NOT NULL UNIQUE, always in
            // that order.
            var cmd = new StringBuilder("ALTER TABLE " + tableName + " ADD " + columnName + " " + columnType.ToString());

            if (!string.IsNullOrEmpty(defaultValue))
            {
                // The default is inserted inside the parentheses exactly as given, so a text
                // default must carry its own quotes.
                cmd.Append(" DEFAULT("+defaultValue+")");
            }

            if (!allowNull)
            {
                cmd.Append(" " + notNullString);
            }

            if (primaryKey)
            {
                cmd.Append(" " + primaryKeyString);
            }

            if(isUnique)
            {
                cmd.Append(" " + uniqueString);
            }

            ExecuteNonQuery(cmd.ToString());
        }

        /// <summary>
        /// Adds the column first, then copies each row's value from fieldNameForValue into it with
        /// one UPDATE that has no WHERE clause.
        /// </summary>
        protected void AddColumnWithValuesFromOtherColumn(string tableName, string columnName, ColumnType columnType, string defaultValue, bool allowNull, string fieldNameForValue)
        {
            AddColumn(tableName, columnName, columnType, defaultValue, allowNull);

            var cmd = "UPDATE " + tableName + " SET " + columnName + " = " + fieldNameForValue;
            ExecuteNonQuery(cmd);
        }

        private List<string> GetColumnNames(string tableName)
        {
            var cmd = "PRAGMA table_info(\"" + tableName + "\")";
            return ExecuteQuery(cmd, reader =>
            {
                var names = new List<string>();

                while (reader.Read())
                {
                    names.Add(reader["name"].ToString());
                }

                return names;
            });
        }

        protected void CopyDataFromOldToNewTable(string tableName, string tempTableName, string columnNameToRemove)
        {
            // The names are read from the old table, which must still exist, so this runs before
            // the old table is dropped.
            var columnNames = GetColumnNames(tableName);

            if (!string.IsNullOrEmpty(columnNameToRemove))
            {
                columnNames.RemoveAll(item => item == columnNameToRemove);
            }

            // Each name is double-quoted so that names which are SQL keywords still work. The same
            // list serves both sides of INSERT ... SELECT, so the columns line up by position.
            string columnNamesStr = string.Join(",", columnNames.Select(x => "\"" + x + "\""));

            var cmd = "INSERT INTO \"" + tempTableName + "\" (" + columnNamesStr + ") SELECT " + columnNamesStr + " FROM \"" + tableName + "\"";
            ExecuteNonQuery(cmd);
        }

        protected string CreateTempTableWithoutColumn(string tableName, string columnName)
        {
            var cmd = "SELECT * FROM sqlite_master WHERE type = 'table' AND name = '" + tableName + "'";
            // The sql field of sqlite_master holds the CREATE TABLE text; when no row matches, the
            // callback returns an empty string.
            var originalSql = ExecuteQuery(cmd, reader => reader.Read() ? reader["sql"].ToString() : "");
            var tempTableName = tableName + "_temp";
            // Drops any table already under the temp name, so the following CREATE does not fail
            // on an existing name.
            DropTable(tempTableName);

            cmd = RemoveColumnFromScript(originalSql, columnName);
            cmd = RenameTableFromScript(cmd, tableName, tempTableName);

            ExecuteNonQuery(cmd);
            return tempTableName;
        }

        /// <summary>
        /// One way of removing a column from a table. You need to create a new temporary table, then copy the data to the temporary table, 
        /// rename the new temporary table and then delete the old table.
        /// </summary>
        /// <param name="tableName">The name of the table the column will be removed from.</param>
        /// <param name="columnName">The name of the column that will be removed.</param>
        protected void DropColumn(string tableName, string columnName)
        {
            // The order matters: the copy needs both tables, and the rename only works once the
            // original name is free.
            var tempTableName = CreateTempTableWithoutColumn(tableName, columnName);

            CopyDataFromOldToNewTable(tableName, tempTableName, columnName);

            DropTable(tableName);
            RenameTable(tempTableName, tableName);
        }

        protected void DropTable(string tableName)
        {
            var cmd = "DROP TABLE IF EXISTS " + tableName;
            ExecuteNonQuery(cmd);
        }

        protected void ExecuteNonQuery(string commandText)
        {
            try
            {
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = commandText;

                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // The command text goes into the message, and the original exception is kept as
                // the inner exception.
                throw new MigrationException(string.Format(migrationErrorString, commandText), e);
            }
        }

        protected T ExecuteQuery<T>(string commandText, Func<IDataReader, T> queryResponse)
        {
            try
            {
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = commandText;

                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // The reader is disposed as soon as the callback returns, so the callback
                        // must read everything it needs rather than return a lazy sequence over
                        // the reader.
                        return queryResponse(reader);
                    }
                }
            }
            catch (Exception e)
            {
                throw new MigrationException(string.Format(migrationErrorString, commandText), e);
            }
        }

        /// <summary>
        /// Removes the column with given column name from the sql script.
        /// </summary>
        /// <param name="sqlScript">A query describing a creation of a table in sqlite.</param>
        /// <param name="columnName">The name of the column that should be removed from the script.</param>
        /// <returns>A new script without the column with a given columnName.</returns>
        private string RemoveColumnFromScript(string sqlScript, string columnName)
        {
            // Splits the text after the first '(' on commas and keeps each trimmed part that does
            // not start with the column name. Example: removing Age from CREATE TABLE T (Id
            // INTEGER, Name TEXT, Age INT) gives the parts Id INTEGER, Name TEXT and Age INT). The
            // first two get " , " appended, Age is skipped, and the result is CREATE TABLE T (Id
            // INTEGER , Name TEXT ).
            int indexColumn = sqlScript.IndexOf("(");
            string script = sqlScript.Substring(0, indexColumn + 1);
            string[] tableColumns = sqlScript.Substring(indexColumn + 1).Split(',');
            int columnToDelete = -1;
            for (int i = 0; i < tableColumns.Length; i++)
            {
                string column = tableColumns[i].Trim(' ', '\n', '\r', '\t');
                // The trailing space makes this match only a whole leading word, so removing Age
                // does not also remove a column named AgeGroup.
                if (column.IndexOf(columnName + " ") != 0)
                {
                    if (i < tableColumns.Length-1)
                    {
                        script += column + " , ";
                    }
                    else
                    {
                        script += column;
                    }
                }

                else
                {
                    columnToDelete = i;
                }
            }

            // When the last part was removed, its closing parenthesis went with it and the kept
            // text ends in " , ". Cutting two characters and adding ')' closes the column list
            // again.
            if (columnToDelete == tableColumns.Length-1)
            {
                script = script.Remove(script.Length - 2);
                script += ")";
            }

            return script;

        }

        /// <summary>
        /// Renames by add-then-drop: the new column is filled from the old one, then the old column
        /// is removed by rebuilding the table.
        /// </summary>
        internal void RenameColumn(string tableName, string newColumnName, ColumnType columnType, string defaultValue, bool allowNull, string oldColumnName)
        {
            AddColumnWithValuesFromOtherColumn(tableName, newColumnName, columnType, defaultValue, allowNull, oldColumnName);
            DropColumn(tableName, oldColumnName);
        }

        protected void RenameTable(string tableName, string newTableName)
        {
            var cmd = "ALTER TABLE " + tableName + " RENAME TO " + newTableName;

            ExecuteNonQuery(cmd);
        }

        private string RenameTableFromScript(string script, string tableName, string newTableName)
        {
            // Only the first occurrence is renamed. The prefix ending with that occurrence gets
            // the replacement and the rest is appended unchanged, so CREATE TABLE Users (...)
            // becomes CREATE TABLE Users_temp (...) while later text containing Users stays as it
            // is.
            var indexSubString = script.IndexOf(tableName);
            if (indexSubString >= 0)
            {
                script = script.Substring(0, indexSubString + tableName.Length).Replace(tableName, newTableName) + script.Substring(indexSubString+tableName.Length);
            }

            return script;
        }
    }
}
