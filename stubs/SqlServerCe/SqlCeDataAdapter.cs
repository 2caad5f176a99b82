/*
 * Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter (SQL Server Compact is Windows-only).
 * Its commands are the ones SqlCeConnection creates, i.e. Mono.Data.Sqlite commands, so the
 * adapter only has to be a DbDataAdapter.
 */
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(DbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
