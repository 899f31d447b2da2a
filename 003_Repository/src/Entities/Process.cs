/*
 * Holds one blacklisted process row, with its icon as raw bytes and the Id of its owning setting.
 * Clone is shallow, so the clone shares the same Icon array.
 */
using Dapper.Contrib.Extensions;

namespace Repository.Entities
{
    [Table(Tables.ProcessBlacklist)]
    public class Process : EntityBase
    {
        public string DisplayName { get; set; }
        public string ExeName { get; set; }
        public string FileName { get; set; }
        public string ProcessName { get; set; }
        public byte[] Icon { get; set; }
        public int SettingId { get; set; }

        public Process Clone() => (Process) MemberwiseClone();
    }
}
