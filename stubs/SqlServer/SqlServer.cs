// Stand-in for SQL Server (Microsoft.EntityFrameworkCore.SqlServer and Microsoft.Data.SqlClient),
// which cannot run on these machines. It hands the storage on to SQLite, with the same
// connection string, and keeps the stored procedures that the program creates: the body of
// each CREATE OR ALTER PROCEDURE is kept under its name, and EXEC runs it. Only the members
// that SeldaLin calls are here.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string? connectionString)
            => optionsBuilder.UseSqlite(connectionString).AddInterceptors(new StoredProcedureInterceptor());
    }

    // SQLite numbers INTEGER PRIMARY KEY columns by itself: identity settings do nothing.
    public static class SqlServerModelBuilderExtensions
    {
        public static ModelBuilder UseIdentityColumns(this ModelBuilder modelBuilder, long seed = 1, int increment = 1)
            => modelBuilder;
    }

    public static class SqlServerPropertyBuilderExtensions
    {
        public static PropertyBuilder UseIdentityColumn(this PropertyBuilder propertyBuilder, long seed = 1, int increment = 1)
            => propertyBuilder;
    }

    class StoredProcedureInterceptor : DbCommandInterceptor
    {
        static readonly Dictionary<string, string> Procedures = new(StringComparer.OrdinalIgnoreCase);
        static readonly Regex Create = new(@"^\s*CREATE\s+OR\s+ALTER\s+PROC(?:EDURE)?\s+(\w+).*?\bAS\b(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Exec = new(@"^\s*EXEC(?:UTE)?\s+(\w+)", RegexOptions.IgnoreCase);

        public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {
            var match = Create.Match(command.CommandText);
            if (!match.Success)
            {
                return result;
            }
            lock (Procedures)
            {
                Procedures[match.Groups[1].Value] = match.Groups[2].Value;
            }
            return InterceptionResult<int>.SuppressWithResult(-1);
        }

        public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData,
            InterceptionResult<int> result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(NonQueryExecuting(command, eventData, result));

        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData,
            InterceptionResult<DbDataReader> result)
        {
            var match = Exec.Match(command.CommandText);
            lock (Procedures)
            {
                if (match.Success && Procedures.TryGetValue(match.Groups[1].Value, out var body))
                {
                    command.CommandText = body;
                }
            }
            return result;
        }

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData,
            InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(ReaderExecuting(command, eventData, result));
    }
}

namespace Microsoft.Data.SqlClient
{
    public class SqlParameter(string parameterName, object value) : SqliteParameter(parameterName, value);
}
