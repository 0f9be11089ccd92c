/*
 * Turns common-ID paths into SQL over joined tables. SchemaLoader finds SchemaTables by product
 * family and common ID, and AddToSchemaByCommonID walks a path such as Order.Customer.Region. It
 * records each table it reaches in a CDBSchema under that path, with an alias and a JOIN clause.
 * IDOperativeByCommonID then resolves a path to an alias-qualified column.
 * DataSource.Select_AsSingleTable turns its select and filter operatives into one parameterized
 * SELECT, so a schema must be built and passed to Init before selecting. The rows come back in a
 * DataSetPager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core.Business;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Data
{
    /// <summary>
    /// Tables joined for a select, each under the common-ID path that reaches it: the first is the
    /// component a path starts at, the others are parents reached through its foreign-key columns.
    /// </summary>
    public class CDBSchema
    {
        /// <summary>
        /// Keys are full paths from the start component. Alias numbers a path by its position among
        /// these keys, so a path must be added before its alias is asked for.
        /// </summary>
        internal readonly Dictionary<string, SchemaTable> Tables = new Dictionary<string, SchemaTable>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<string> Joins = new List<string>();
        /// <summary>
        /// Each new start component overwrites From. The last start table added is the one selected
        /// from.
        /// </summary>
        internal string From;

        internal string Alias(string path)
        {
            return "t" + Tables.Keys.ToList().IndexOf(path);
        }
    }

    /// <summary>Finds components' SchemaTables by product family and common ID, and builds CDBSchemas from them.</summary>
    public class SchemaLoader
    {
        /// <summary>
        /// Filled on first access and shared by every SchemaLoader.
        /// </summary>
        private static List<SchemaTable> _tables;

        /// <summary>The SchemaTable of every component class of the framework.</summary>
        private static IEnumerable<SchemaTable> AllTables
        {
            get
            {
                if (_tables == null)
                {
                    // Builds one instance of each concrete, non-collection Component type that has
                    // a parameterless constructor, only to read its Schema.
                    _tables = typeof(Component).Assembly.GetTypes()
                        .Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
                            && !typeof(ComponentCollection).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                        .Select(t => ((Component)Activator.CreateInstance(t)).Schema).ToList();
                }
                return _tables;
            }
        }

        private static SchemaTable Find(string prodFamily, string commonId)
        {
            // Both ProductFamily and CommonID must match, ignoring case, and the first match wins.
            return AllTables.FirstOrDefault(t => string.Equals(t.ProductFamily, prodFamily, StringComparison.OrdinalIgnoreCase)
                && string.Equals(t.CommonID, commonId, StringComparison.OrdinalIgnoreCase));
        }

        internal static Result Unknown(string what)
        {
            return new Result(2037, ResultSeverity.Error, "Unknown common ID " + what);
        }

        /// <summary>A new schema of the component that path starts at, joined to the parent its next step names.</summary>
        public Result GenerateSchemaByCommonID(string prodFamily, string path, ref CDBSchema schema)
        {
            schema = new CDBSchema();
            return AddToSchemaByCommonID(prodFamily, path, ref schema);
        }

        /// <summary>Adds the tables on path to schema: "Component.Column.Column..." follows each column's foreign key.</summary>
        public Result AddToSchemaByCommonID(string prodFamily, string path, ref CDBSchema schema)
        {
            if (schema == null)
            {
                schema = new CDBSchema();
            }
            // For example, Order.Customer.Region gives three steps. The first names a component,
            // and each later step names a column of the table reached so far.
            string[] steps = path.Split('.');
            SchemaTable table = Find(prodFamily, steps[0]);
            if (table == null)
            {
                return Unknown(prodFamily + "." + steps[0]);
            }
            string current = steps[0];
            if (!schema.Tables.ContainsKey(current))
            {
                schema.Tables.Add(current, table);
                schema.From = table.QualifiedName + " " + schema.Alias(current);
            }
            for (int i = 1; i < steps.Length; i++)
            {
                // The step's column must have a foreign key given as a common ID, or the walk
                // stops.
                SchemaColumn column = table.ColumnByCommonID(steps[i]);
                if (column == null || string.IsNullOrEmpty(column.FKeyAsCommonID))
                {
                    return Unknown(current + "." + steps[i]);
                }
                // FKeyAsCommonID is split at its last dot. Sales.Customer gives family Sales and
                // common ID Customer.
                int split = column.FKeyAsCommonID.LastIndexOf('.');
                SchemaTable parent = Find(column.FKeyAsCommonID.Substring(0, split), column.FKeyAsCommonID.Substring(split + 1));
                if (parent == null)
                {
                    return Unknown(column.FKeyAsCommonID);
                }
                // Keys are cumulative, so one parent reached through two different columns gets
                // two aliases and two joins.
                string next = current + "." + steps[i];
                if (!schema.Tables.ContainsKey(next))
                {
                    schema.Tables.Add(next, parent);
                    // For example, " JOIN cust t1 ON t1.id = t0.cust_id": the parent's key column
                    // is matched to the child's foreign-key column.
                    schema.Joins.Add(" JOIN " + parent.QualifiedName + " " + schema.Alias(next) + " ON " + schema.Alias(next) + "."
                        + column.FKeyColName + " = " + schema.Alias(current) + "." + column.Name);
                }
                // The walk moves to the parent, so the next step names one of its columns.
                table = parent;
                current = next;
            }
            // When a step fails partway, the tables and joins already added stay in the schema.
            return Result.Success;
        }
    }

    /// <summary>A column named by a common-ID path ("Component.Link.Column"); with a value, an equality filter on it.</summary>
    public class IDOperativeByCommonID
    {
        public IDOperativeByCommonID(string prodFamily, string commonIdPath)
        {
            ProdFamily = prodFamily;
            Path = commonIdPath;
        }

        public IDOperativeByCommonID(string prodFamily, string commonIdPath, object value)
            : this(prodFamily, commonIdPath)
        {
            Value = value;
        }

        public string ProdFamily { get; private set; }
        public string Path { get; private set; }
        public object Value { get; private set; }

        /// <summary>The alias-qualified column in schema, or null when the path is not in it.</summary>
        internal SchemaColumn Resolve(CDBSchema schema, out string qualified)
        {
            qualified = null;
            // The part before the last dot is the schema key and the rest is the column's common
            // ID. For example, Order.Customer.Name gives key Order.Customer and column Name. A
            // path with no dot resolves to null.
            int split = Path.LastIndexOf('.');
            SchemaTable table;
            if (split < 0 || !schema.Tables.TryGetValue(Path.Substring(0, split), out table))
            {
                return null;
            }
            SchemaColumn column = table.ColumnByCommonID(Path.Substring(split + 1));
            if (column != null)
            {
                // Gives, for example, t1.name.
                qualified = schema.Alias(Path.Substring(0, split)) + "." + column.Name;
            }
            return column;
        }
    }

    public class DBOperativeCollection : List<IDOperativeByCommonID>
    {
    }

    /// <summary>Selects from the tables of a CDBSchema on a provider.</summary>
    public class DataSource
    {
        private CDBSchema _schema;
        private CDBProvider _provider;

        public Result Init(CDBSchema schema, CDBProvider provider)
        {
            _schema = schema;
            _provider = provider;
            return Result.Success;
        }

        /// <summary>One SELECT over the joined tables: the selected columns under their column names, the filters as parameters.</summary>
        public Result Select_AsSingleTable(DBOperativeCollection select, DBOperativeCollection filter, ref DataSetPager pager)
        {
            // Init must have been given a schema that has a start table.
            if (_schema == null || _schema.From == null)
            {
                return new Result(2037, ResultSeverity.Error, "The data source has no schema");
            }
            List<string> columns = new List<string>();
            List<string> conditions = new List<string>();
            DBParameterCollection parameters = new DBParameterCollection();
            foreach (IDOperativeByCommonID operative in select.Concat(filter))
            {
                string qualified;
                SchemaColumn column = operative.Resolve(_schema, out qualified);
                if (column == null)
                {
                    return SchemaLoader.Unknown(operative.Path);
                }
                // IDOperativeByCommonID does not override Equals, so membership is by reference.
                // The same instance placed in both lists counts as selected both times.
                if (select.Contains(operative))
                {
                    // Each selected column is renamed to its bare column name, so result columns
                    // carry their table column names.
                    columns.Add(qualified + " AS " + column.Name);
                }
                else
                {
                    // Parameters are numbered in order: two filters give @p0 and @p1. A null Value
                    // is sent as NULL, and in SQL "= NULL" matches no row.
                    string name = "p" + parameters.Count;
                    parameters.Add(name, operative.Value);
                    conditions.Add(qualified + " = @" + name);
                }
            }
            string sql = "SELECT " + string.Join(", ", columns) + " FROM " + _schema.From + string.Concat(_schema.Joins)
                + (conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "");
            DataSet ds = null;
            Result result = DataServices.ExecSQL(_provider, sql, parameters, ref ds);
            if (result.IsSuccess)
            {
                // The pager is replaced only on success, and Merge copies the result tables into
                // it.
                pager = new DataSetPager();
                pager.Merge(ds);
            }
            return result;
        }
    }
}

namespace Welririx.Core.Data.Paging
{
    public interface IPager
    {
    }

    /// <summary>The rows of a select.</summary>
    public class DataSetPager : DataSet
    {
    }
}
