using System;
using System.Collections;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
    /// <summary>A column of a table, as the components name their key, ID and parent columns.</summary>
    [Serializable]
    public class DBRef
    {
        public DBRef(string table, string column)
        {
            Table = table;
            Column = column;
        }

        public string Table { get; private set; }
        public string Column { get; private set; }
    }

    /// <summary>A link from a column of a component's table to the key column of its parent table.</summary>
    [Serializable]
    public class DBParentLinkage
    {
        public DBParentLinkage(string column, string parentColumn, string parentTable)
        {
            Column = column;
            ParentColumn = parentColumn;
            ParentTable = parentTable;
        }

        public string Column { get; private set; }
        public string ParentColumn { get; private set; }
        public string ParentTable { get; private set; }
    }

    public enum TableType
    {
        Table,
        SDC,
        User,
        Parent,
        UserTable
    }

    /// <summary>The description of a component's table: its columns, keys and identity.</summary>
    [Serializable]
    public class SchemaTable
    {
        private readonly Hashtable _columns = new Hashtable(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _primaryKeys = new List<string>();
        private readonly List<string> _uniqueConstraints = new List<string>();

        public string Name { get; set; }
        public string Owner { get; set; }
        public string CommonID { get; set; }
        public string ProductFamily { get; set; }
        public string Moniker { get; set; }
        public bool HasNullRec { get; set; }
        public TableType TableType { get; set; }

        /// <summary>Column name to <see cref="SchemaColumn"/>, case-insensitive.</summary>
        public Hashtable Columns
        {
            get { return _columns; }
        }

        public List<string> PrimaryKeyColl
        {
            get { return _primaryKeys; }
        }

        public List<string> UniqueConstraintColl
        {
            get { return _uniqueConstraints; }
        }

        /// <summary>The table as SQL names it: Owner.Name.</summary>
        public string QualifiedName
        {
            get { return string.IsNullOrEmpty(Owner) ? Name : Owner + "." + Name; }
        }

        /// <summary>The column whose common ID is commonId, or null.</summary>
        public SchemaColumn ColumnByCommonID(string commonId)
        {
            foreach (SchemaColumn column in _columns.Values)
            {
                if (string.Equals(column.CommonID, commonId, StringComparison.OrdinalIgnoreCase))
                {
                    return column;
                }
            }
            return null;
        }
    }

    /// <summary>One column of a <see cref="SchemaTable"/>.</summary>
    [Serializable]
    public class SchemaColumn
    {
        public string Name { get; set; }
        public string CommonID { get; set; }
        public string DataType { get; set; }
        public string DefaultValue { get; set; }
        public int Length { get; set; }
        public int UseSearchOrder { get; set; }
        public int ShowSearchOrder { get; set; }
        public bool HasCheckConstraint { get; set; }
        public SchemaTable ParentObject { get; set; }
        public string Key { get; set; }
        public string RefTable { get; set; }
        public string FKey { get; set; }
        public string FKeyAsCommonID { get; set; }
        public string FKeyColName { get; set; }
    }

    /// <summary>A foreign-key relation between two tables of product families.</summary>
    [Serializable]
    public class CRelation
    {
        public string Name { get; set; }
        public string FromProdFamAndTable { get; set; }
        public string FromKey { get; set; }
        public string ToProdFamAndTable { get; set; }
        public string ToKey { get; set; }
        public string CommonID { get; set; }
    }

    /// <summary>The foreign-key relations collected from the components, by name.</summary>
    [Serializable]
    public class RelationPool : Dictionary<string, CRelation>
    {
    }
}
