// Stand-in, not the project's own code: a small Entity Framework 6 provider for SQLite. No served
// EF6 provider runs on these machines, so this one writes SQLite SQL for the command trees that
// RolesDao's calls produce and hands the work to Mono's Mono.Data.Sqlite. Values always go in as
// parameters. Any other node throws NotSupportedException.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        /// <summary>
        /// The connection is ignored and the token is fixed, unlike SqlProviderServices, which
        /// reads the server version from the connection to choose its token.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "sqlite";
        }

        /// <summary>
        /// The token is ignored, so every token gives SQL Server 2008's manifest.
        /// </summary>
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // SQLite accepts the column types of SQL Server's manifest.
            return SqlProviderServices.Instance.GetProviderManifest("2008");
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            foreach (var parameter in commandTree.Parameters)
                AddParameter(command, parameter.Key, null);
            command.CommandText = Sql(command, commandTree);
            return CreateCommandDefinition(command);
        }

        static string AddParameter(DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            return "@" + name;
        }

        static string Sql(DbCommand command, DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Sql(command, query.Query);
                case DbInsertCommandTree insert:
                    var table = Sql(command, insert.Target.Expression);
                    var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                    var sql = "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Sql(command, c.Property)))
                        + ") VALUES (" + string.Join(", ", clauses.Select(c => Sql(command, c.Value))) + ")";
                    return insert.Returning == null ? sql
                        : sql + "; SELECT " + Sql(command, insert.Returning) + " FROM " + table + " WHERE rowid = last_insert_rowid()";
                case DbUpdateCommandTree update:
                    return "UPDATE " + Sql(command, update.Target.Expression) + " SET "
                        + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Sql(command, c.Property) + " = " + Sql(command, c.Value)))
                        + " WHERE " + Sql(command, update.Predicate);
                case DbDeleteCommandTree delete:
                    return "DELETE FROM " + Sql(command, delete.Target.Expression) + " WHERE " + Sql(command, delete.Predicate);
                default:
                    throw new NotSupportedException(tree.GetType().Name);
            }
        }

        static string Sql(DbCommand command, DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return Quote(scan.Target.Table ?? scan.Target.Name);
                case DbProjectExpression project:
                    return "SELECT " + Sql(command, project.Projection) + " FROM " + From(command, project.Input.Expression);
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(command, filter.Input.Expression) + " WHERE " + Sql(command, filter.Predicate);
                case DbSortExpression sort:
                    return "SELECT * FROM " + From(command, sort.Input.Expression) + " ORDER BY "
                        + string.Join(", ", sort.SortOrder.Select(k => Sql(command, k.Expression) + (k.Ascending ? "" : " DESC")));
                case DbLimitExpression limit:
                    return "SELECT * FROM " + From(command, limit.Argument) + " LIMIT " + Sql(command, limit.Limit);
                case DbNewInstanceExpression row:
                    var columns = ((RowType)row.ResultType.EdmType).Properties;
                    return string.Join(", ", row.Arguments.Select((a, i) => Sql(command, a) + " AS " + Quote(columns[i].Name)));
                case DbPropertyExpression property:
                    return Quote(property.Property.Name);
                case DbComparisonExpression equals when equals.ExpressionKind == DbExpressionKind.Equals:
                    return "(" + Sql(command, equals.Left) + " = " + Sql(command, equals.Right) + ")";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    return AddParameter(command, "c" + command.Parameters.Count, constant.Value);
                default:
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        static string From(DbCommand command, DbExpression input)
        {
            return input is DbScanExpression ? Sql(command, input) : "(" + Sql(command, input) + ")";
        }

        static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
