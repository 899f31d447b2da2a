/*
 * Supplies the default version, setting and statistics rows that DatabaseInitializer inserts and
 * validates against.
 */
using Repository.Entities;

namespace Repository.Initialization
{
    public interface IDefaultEntitiesFactory
    {
        AppVersion CreateDefaultAppVersion();
        Setting CreateDefaultSetting();
        Statistics CreateDefaultStatistics();
    }
}
