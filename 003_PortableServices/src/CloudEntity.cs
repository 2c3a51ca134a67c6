/*
 * A key-value row stored by SQLite-net, with an auto-incremented integer primary key.
 */
using PortableServices;

namespace PortableServices
{
    public class CloudEntity
    {
        [SQLite.PrimaryKeyAttribute]
        [SQLite.AutoIncrementAttribute]
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
