/*
 * Maps one row of the versions table; Clone returns a shallow copy.
 */
using System;
using Dapper.Contrib.Extensions;

namespace Repository.Entities
{
    [Table(Tables.Versions)]
    public class AppVersion : EntityBase
    {
        public string Version { get; set; }
        public DateTime Date { get; set; }

        public AppVersion Clone() => (AppVersion) MemberwiseClone();
    }
}
