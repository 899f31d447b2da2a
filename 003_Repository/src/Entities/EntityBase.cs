/*
 * Gives every mapped entity an integer Id, which Dapper.Contrib treats as its key.
 */
using Dapper.Contrib.Extensions;

namespace Repository.Entities
{
    public class EntityBase
    {
        [Key]
        public int Id { get; set; }
    }
}
