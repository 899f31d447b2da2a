// Stand-in for Dapper.Contrib (not served here): marks the database-generated key of an entity.
using System;

namespace Dapper.Contrib.Extensions
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
    }
}
