using System;

namespace Repository.Migrations
{
    /// <summary>
    /// This attribute has to be applied to every Migration class. It attributes the specific migration to a specific version.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MigrationAttribute : Attribute
    {
        /// <summary>
        /// Only major, minor and build are used, matching the three-part comparison in Migrator.
        /// </summary>
        public MigrationAttribute(int major, int minor, int build)
        {
            Version = new Version(major, minor, build);
        }

        public Version Version { get; }
    }
}
