/*
 * Names the column types a migration can pass to AddColumn.
 */
namespace Repository.Migrations
{
    public enum ColumnType
    {
        BLOB,
        BOOLEAN,
        DATETIME,
        DOUBLE,
        INTEGER,
        STRING
    }
}
