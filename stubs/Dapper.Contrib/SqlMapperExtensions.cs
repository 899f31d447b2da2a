// Stand-in for Dapper.Contrib (not served here): Get, GetAll, Insert, Update and Delete of an entity
// on its [Table], keyed by its [Key] property; the SQL runs through Dapper with values as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper.Contrib.Extensions
{
    public static class SqlMapperExtensions
    {
        public static T Get<T>(this IDbConnection connection, object id, IDbTransaction transaction = null) where T : class
        {
            var key = KeyProperty(typeof(T));
            var sql = $"SELECT * FROM {TableName(typeof(T))} WHERE {key.Name} = @id";
            return connection.QuerySingleOrDefault<T>(sql, new { id }, transaction);
        }

        public static IEnumerable<T> GetAll<T>(this IDbConnection connection, IDbTransaction transaction = null) where T : class
        {
            return connection.Query<T>($"SELECT * FROM {TableName(typeof(T))}", null, transaction);
        }

        /// <summary>
        /// The key is left to the database; returns the id it generated.
        /// </summary>
        public static long Insert<T>(this IDbConnection connection, T entity, IDbTransaction transaction = null) where T : class
        {
            var columns = ValueProperties(typeof(T)).Select(x => x.Name).ToList();
            var sql = $"INSERT INTO {TableName(typeof(T))} ({string.Join(", ", columns)}) " +
                      $"VALUES ({string.Join(", ", columns.Select(x => "@" + x))}); SELECT last_insert_rowid();";
            return connection.ExecuteScalar<long>(sql, entity, transaction);
        }

        public static bool Update<T>(this IDbConnection connection, T entity, IDbTransaction transaction = null) where T : class
        {
            var key = KeyProperty(typeof(T));
            var assignments = ValueProperties(typeof(T)).Select(x => $"{x.Name} = @{x.Name}");
            var sql = $"UPDATE {TableName(typeof(T))} SET {string.Join(", ", assignments)} WHERE {key.Name} = @{key.Name}";
            return connection.Execute(sql, entity, transaction) > 0;
        }

        public static bool Delete<T>(this IDbConnection connection, T entity, IDbTransaction transaction = null) where T : class
        {
            var key = KeyProperty(typeof(T));
            var sql = $"DELETE FROM {TableName(typeof(T))} WHERE {key.Name} = @id";
            return connection.Execute(sql, new { id = key.GetValue(entity) }, transaction) > 0;
        }

        private static string TableName(Type type)
        {
            return type.GetCustomAttribute<TableAttribute>()?.Name ?? type.Name;
        }

        private static PropertyInfo KeyProperty(Type type)
        {
            return type.GetProperties().SingleOrDefault(x => x.GetCustomAttribute<KeyAttribute>() != null)
                   ?? throw new InvalidOperationException($"{type.Name} has no [Key] property.");
        }

        private static IEnumerable<PropertyInfo> ValueProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.CanRead && x.CanWrite && x.GetCustomAttribute<KeyAttribute>() == null);
        }
    }
}
