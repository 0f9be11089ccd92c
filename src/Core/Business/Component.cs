/*
 * Maps a component's data object to one row of its schema table, reading and writing fields by
 * column name through reflection and keeping per-column dirty and null flags. A read or write on
 * an unloaded record that has its full key loads the row first. That happens only outside a save,
 * with a provider, and when no load is already running. Add takes keys from sequences, stamps,
 * validates and inserts the columns that have values. Update stamps, validates and writes the
 * dirty non-key columns, and Delete removes the row by key. Child components are cached under
 * moniker and common ID, share the parent's provider and user, and can write their key back into
 * the parent's linked column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;
using Welririx.Core.Localization;

namespace Welririx.Core.Business
{
    /// <summary>
    /// A business component: one row of the table its SchemaTable names, held in the fields of its
    /// data object (named as the columns). It loads itself by key, saves itself inside the
    /// provider's transaction, and links to its parents and child collections.
    /// </summary>
    [Serializable]
    public abstract class Component : IComponent, IReadOnlyComponent, IDisposable, System.Xml.Serialization.IXmlSerializable
    {
        /// <summary>Code of the GetChild result entry that says the child was newly made.</summary>
        public const long NewChildCode = 30;

        /// <summary>
        /// Set by the subclass constructor before it adds its key columns, as AccessUser does.
        /// </summary>
        protected string m_sTableName;

        /// <summary>
        /// HasKey needs at least one entry here, and every entry's field must be non-empty.
        /// </summary>
        private readonly List<DBRef> _keyColumns = new List<DBRef>();
        /// <summary>
        /// Used by CheckForDuplicate and CheckRequiredIDs as the alternative to the key.
        /// </summary>
        private readonly List<DBRef> _idColumns = new List<DBRef>();
        private readonly List<DBParentLinkage> _parentLinkages = new List<DBParentLinkage>();
        /// <summary>
        /// Not serialized; OnDeserialized makes a new dictionary because field initializers do not
        /// run on deserialization.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, IComponent> _children = new Dictionary<string, IComponent>();
        /// <summary>
        /// Not serialized, so after deserialization NotifyParent returns early.
        /// </summary>
        [NonSerialized]
        private Component _parent;
        /// <summary>
        /// Common ID of the parent's column that receives this component's key.
        /// </summary>
        private string _parentCommonId;
        /// <summary>
        /// True while LoadByKey runs, so CanAutoLoad is false and nothing read during the load
        /// starts a second load.
        /// </summary>
        private bool _loading;

        protected Component()
        {
        }

        protected Component(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>The connection this component reads and writes through.</summary>
        internal CDBProvider ComponentProvider { get; set; }

        /// <summary>The user on whose behalf this component is saved.</summary>
        internal IAccessUser ComponentUser { get; set; }

        protected List<DBRef> KeyColumns
        {
            get { return _keyColumns; }
        }

        protected List<DBRef> IDColumns
        {
            get { return _idColumns; }
        }

        protected List<DBParentLinkage> ParentLinkages
        {
            get { return _parentLinkages; }
        }

        /// <summary>Validation runs on every save, so a cleared flag needs no state.</summary>
        protected bool IsValid
        {
            // The assigned value is discarded.
            set { }
        }

        public bool IsLoaded { get; protected set; }

        protected bool IsValidating { get; private set; }

        /// <summary>
        /// Stays None except inside Add, Update and Delete. Because CanAutoLoad requires None, a
        /// key or stamp written during a save does not load a row over the new values.
        /// </summary>
        protected ComponentProcessStatus ComponentStatus { get; private set; }

        protected ComponentBatchFlags BatchFlags { get; set; }

        public abstract string SystemLicense { get; }

        public abstract IComponentData UnderlyingDataStore { get; }

        protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

        #region Values by column name

        private FieldInfo Field(string name)
        {
            // IgnoreCase lets "usrkey" find USRKEY; only public instance fields are found.
            return UnderlyingDataStore.GetType().GetField(name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>The value of the column's field; unknown names give null.</summary>
        public virtual object GetDataValue(string name)
        {
            FieldInfo field = Field(name);
            // An unknown name returns null before any load is tried.
            if (field == null)
            {
                return null;
            }
            // Loads before reading, so the first read of a keyed record gives the stored value
            // rather than the field's initial one.
            if (CanAutoLoad(name))
            {
                LoadByKey();
            }
            return field.GetValue(UnderlyingDataStore);
        }

        /// <summary>Sets the column's field, its dirty flag and its null flag.</summary>
        public virtual Result SetDataValue(string name, object value)
        {
            FieldInfo field = Field(name);
            // Null passes for any field type; otherwise the value's runtime type must fit the
            // field, so an int field given a long 5 is rejected. The message gets the name, the
            // field type (empty when there is no field) and the value as text.
            if (field == null || (value != null && !field.FieldType.IsInstanceOfType(value)))
            {
                return new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error,
                    LoadLocalString(CoreResources.RES_Component_ErrorInvalidValue, name,
                        field == null ? "" : field.FieldType.FullName, Convert.ToString(value)));
            }
            // Loading comes before the write; a later load would overwrite the new value and clear
            // its dirty flag.
            if (CanAutoLoad(name))
            {
                LoadByKey();
            }
            IComponentData data = UnderlyingDataStore;
            // Only a changed value marks the column dirty and raises PropertyChanged. Null is
            // stored as the type's default, such as 0 for an int field.
            if (!Equals(field.GetValue(data), value))
            {
                data.SetDirty(name);
                field.SetValue(data, value ?? NullOf(field.FieldType));
                InternalOnPropertyChanged(name, value);
            }
            // The null flag is set on every call, changed or not. Empty values are then left out
            // of INSERT and written as null by UPDATE.
            if (IsEmptyValue(value))
            {
                data.SetNull(name);
            }
            else
            {
                data.SetNotNull(name);
            }
            return Result.Success;
        }

        public virtual void SetDefaultValues()
        {
        }

        protected bool IsNull(string column)
        {
            return UnderlyingDataStore.IsNull(column);
        }

        protected bool IsDirty(string column)
        {
            return UnderlyingDataStore.IsDirty(column);
        }

        /// <summary>What a field of type holds for no value: null, or the value type's default.</summary>
        private static object NullOf(Type type)
        {
            // Activator gives the value type's default, such as 0 for int or DateTime.MinValue.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>True for null, "" and the NullDefault values, and for a null component.</summary>
        protected static bool IsEmptyValue(object value)
        {
            // DBNull is empty as well as null; a string is empty only at length 0, and int, short
            // and DateTime are compared with their NullDefault values.
            if (value == null || value is DBNull)
            {
                return true;
            }
            if (value is string)
            {
                return ((string)value).Length == 0;
            }
            if (value is int)
            {
                return (int)value == NullDefault.IntDefault;
            }
            if (value is short)
            {
                return (short)value == NullDefault.ShortDefault;
            }
            if (value is DateTime)
            {
                return (DateTime)value == NullDefault.DateTimeDefault;
            }
            return false;
        }

        #endregion

        #region Schema

        internal SchemaTable Schema
        {
            // Each access asks the subclass again and asserts the result.
            get
            {
                SchemaTable table;
                GetTheSchemaTable(out table).Assert();
                return table;
            }
        }

        /// <summary>The component has no parent classes: their columns are already in its schema.</summary>
        protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
        {
            return Result.Success;
        }

        /// <summary>The columns that have a value.</summary>
        internal IEnumerable<string> SetColumns
        {
            // Lazy: the null flags are read again each time the sequence is enumerated.
            get { return DataColumns.Where(c => !IsNull(c)); }
        }

        private IEnumerable<string> DataColumns
        {
            get
            {
                IComponentData data = UnderlyingDataStore;
                // Public fields whose GetColumnIndex is negative are not columns and are skipped.
                return data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Select(f => f.Name).Where(n => data.GetColumnIndex(n) >= 0);
            }
        }

        internal object RawValue(string column)
        {
            // Reads the field without any auto-load.
            return Field(column).GetValue(UnderlyingDataStore);
        }

        /// <summary>WHERE clause and parameters for the given columns at their current values.</summary>
        internal string Where(IEnumerable<string> columns, DBParameterCollection parameters)
        {
            // Adds one parameter per column as it goes, named like the column. Columns USRKEY and
            // USERNAME give "USRKEY = @USRKEY AND USERNAME = @USERNAME", and no columns give an
            // empty string.
            return string.Join(" AND ", columns.Select(c =>
            {
                parameters.Add(c, RawValue(c));
                return c + " = @" + c;
            }));
        }

        private IEnumerable<string> KeyNames
        {
            get { return _keyColumns.Select(k => k.Column); }
        }

        private bool HasKey
        {
            // A key of 100 counts, but an empty value in any key column means no key, for example
            // "" or NullDefault.IntDefault.
            get { return _keyColumns.Count > 0 && _keyColumns.All(k => !IsEmptyValue(RawValue(k.Column))); }
        }

        /// <summary>Fills the fields from a row of the table: DBNull becomes the field's null value.</summary>
        internal void Fill(DataRow row)
        {
            IComponentData data = UnderlyingDataStore;
            foreach (string column in DataColumns)
            {
                // Row columns missing from the result leave their fields untouched.
                if (!row.Table.Columns.Contains(column))
                {
                    continue;
                }
                FieldInfo field = Field(column);
                object value = row[column];
                if (value is DBNull)
                {
                    field.SetValue(data, NullOf(field.FieldType));
                    data.SetNull(column);
                }
                else
                {
                    // ChangeType converts the database type to the field type, such as a long
                    // column into an int field.
                    field.SetValue(data, Convert.ChangeType(value, field.FieldType));
                    data.SetNotNull(column);
                }
            }
            // A loaded row is clean, and cached children are dropped along with it.
            data.ClearDirty();
            _children.Clear();
            IsLoaded = true;
        }

        #endregion

        #region Loading

        /// <summary>True when the record has its key but is not loaded yet, outside a save.</summary>
        protected bool CanAutoLoad(string column)
        {
            // ComponentCollection instances never auto-load.
            return !IsLoaded && !_loading && ComponentStatus == ComponentProcessStatus.None
                && ComponentProvider != null && HasKey && !(this is ComponentCollection);
        }

        /// <summary>Loads the record by its key columns; a missing record leaves the fields as they are.</summary>
        protected Result LoadByKey()
        {
            if (!HasKey)
            {
                return new Result(2030, ResultSeverity.Error, "The record has no key to load by.");
            }
            _loading = true;
            try
            {
                DBParameterCollection parameters = new DBParameterCollection();
                DataSet ds = null;
                Result result = DataServices.ExecSQL(ComponentProvider,
                    "SELECT * FROM " + Schema.QualifiedName + " WHERE " + Where(KeyNames, parameters), parameters, ref ds);
                // A query that succeeds but finds no row gives an error result, and Fill is not
                // called.
                if (result.IsSuccess && result.IsNoDataFound)
                {
                    return new Result(2030, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", Schema.CommonID));
                }
                if (result.IsSuccess)
                {
                    // Only the first row is used.
                    Fill(ds.Tables[0].Rows[0]);
                }
                return result;
            }
            finally
            {
                // Reset in finally so that a failing query does not block later loads.
                _loading = false;
            }
        }

        /// <summary>Looks up a row with the same ID columns and gives its primary key.</summary>
        protected bool CheckForDuplicate(out object key)
        {
            key = null;
            DBParameterCollection parameters = new DBParameterCollection();
            DataSet ds = null;
            // Selects only the first key column. Distinct keeps a repeated ID column from being
            // added as two parameters of the same name.
            string sql = "SELECT " + KeyNames.First() + " FROM " + Schema.QualifiedName
                + " WHERE " + Where(_idColumns.Select(c => c.Column).Distinct(), parameters);
            // A failed query or no rows leaves key null, and the method returns false.
            if (DataServices.ExecSQL(ComponentProvider, sql, parameters, ref ds).IsSuccess && ds.Tables[0].Rows.Count > 0)
            {
                key = ds.Tables[0].Rows[0][0];
            }
            return key != null;
        }

        #endregion

        #region IComponent

        /// <summary>Succeeds when the key, or else every ID column, has a value.</summary>
        public Result CheckRequiredIDs()
        {
            // The full key is enough; without it, there must be at least one ID column and each
            // must hold a value.
            if (HasKey || (_idColumns.Count > 0 && _idColumns.All(c => !IsEmptyValue(RawValue(c.Column)))))
            {
                return Result.Success;
            }
            return new Result((long)CoreComponentResultCodes.ERROR_REQUIRED_FIELD, ResultSeverity.Error,
                LoadLocalString("Component_ErrorRequired", string.Join(", ", KeyNames), GetType().Name));
        }

        /// <summary>The record is the null record: its key is 1.</summary>
        public bool IsNullRec
        {
            // Equals with a boxed int 1 matches only an int field holding 1.
            get { return _keyColumns.Count == 1 && Equals(RawValue(_keyColumns[0].Column), 1); }
        }

        /// <summary>Succeeds when a row with this key exists.</summary>
        public Result CheckInDatabase()
        {
            // No full key gives the same error as a missing row, and no query is run.
            if (!HasKey)
            {
                return new Result((long)CoreComponentResultCodes.INVALID_PARENT_KEY, ResultSeverity.Error,
                    LoadLocalString("Component_ErrorInvalidRecord", GetType().Name));
            }
            DBParameterCollection parameters = new DBParameterCollection();
            DataSet ds = null;
            Result result = DataServices.ExecSQL(ComponentProvider,
                "SELECT 1 FROM " + Schema.QualifiedName + " WHERE " + Where(KeyNames, parameters), parameters, ref ds);
            if (result.IsSuccess && result.IsNoDataFound)
            {
                return new Result((long)CoreComponentResultCodes.INVALID_PARENT_KEY, ResultSeverity.Error,
                    LoadLocalString("Component_ErrorInvalidRecord", GetType().Name));
            }
            return result;
        }

        /// <summary>The tables hold no effective dates: every record is effective.</summary>
        public bool IsEffective
        {
            get { return true; }
        }

        #endregion

        #region Children

        /// <summary>Makes a component of the class whose full name is moniker, on provider for user.</summary>
        internal static Component Make(string moniker, CDBProvider provider, IAccessUser user)
        {
            // FindType resolves the moniker to a type; a type that is not a Component fails the
            // cast.
            Component made = (Component)Activator.CreateInstance(ServerApplication.FindType(moniker));
            made.ComponentProvider = provider;
            made.ComponentUser = user;
            return made;
        }

        /// <summary>Makes a component of the class whose full name is moniker, on this component's provider.</summary>
        internal Component MakeChild(string moniker)
        {
            return Make(moniker, ComponentProvider, ComponentUser);
        }

        /// <summary>Returns the child collection; [0].Code is 30 when it was made now.</summary>
        protected Result GetChild(string moniker, string commonId, out IComponent child)
        {
            child = null;
            return GetChild(moniker, commonId, ref child, true);
        }

        /// <summary>Returns the linked component; when create, makes it (code 30) if there is none.</summary>
        protected Result GetChild(string moniker, string commonId, ref IComponent child, bool create)
        {
            // The cache key joins moniker and common ID, so one moniker linked under two common
            // IDs gives two children.
            string key = moniker + "|" + commonId;
            if (_children.TryGetValue(key, out child))
            {
                return Result.Success;
            }
            // With create false, a missing child comes back null with a success result, so the
            // caller must test for null.
            if (!create)
            {
                child = null;
                return Result.Success;
            }
            Component made = MakeChild(moniker);
            // Setting parent and common ID lets the child's NotifyParent reach the parent's linked
            // column later.
            made._parent = this;
            made._parentCommonId = commonId;
            child = made;
            _children[key] = child;
            // Info code 30 tells the caller the child was just made and holds no loaded data.
            return new Result(NewChildCode, ResultSeverity.Info, "New child component " + moniker);
        }

        protected void SetChild(string moniker, string commonId, IComponent child)
        {
            // Replaces the cached entry but sets no parent link, so NotifyParent of a child stored
            // this way does nothing.
            _children[moniker + "|" + commonId] = child;
        }

        protected void RemoveChild(string moniker, string commonId)
        {
            _children.Remove(moniker + "|" + commonId);
        }

        /// <summary>Tells the parent that made this component that its key changed: the parent's column of that link takes it.</summary>
        protected void NotifyParent()
        {
            // Needs a parent from GetChild and exactly one key column.
            if (_parent == null || _keyColumns.Count != 1)
            {
                return;
            }
            // A parent with no column of that common ID is left unchanged. Otherwise the key is
            // set through SetDataValue, which marks the parent's column dirty.
            SchemaColumn column = _parent.Schema.ColumnByCommonID(_parentCommonId);
            if (column != null)
            {
                _parent.SetDataValue(column.Name, RawValue(_keyColumns[0].Column));
            }
        }

        /// <summary>Raised when a column's value changes.</summary>
        public event Action<string, object> PropertyChanged;

        protected void InternalOnPropertyChanged(string column, object value)
        {
            // The handler is copied first, so it cannot turn null between the check and the call.
            Action<string, object> handler = PropertyChanged;
            if (handler != null)
            {
                handler(column, value);
            }
        }

        #endregion

        #region Saving

        protected virtual Result CheckAllRequired()
        {
            return Result.Success;
        }

        protected virtual Result CheckChildrenInDatabase()
        {
            return Result.Success;
        }

        public virtual Result Add()
        {
            return AddInternal();
        }

        public virtual Result Update()
        {
            return UpdateInternal();
        }

        public virtual Result Delete()
        {
            return DeleteInternal();
        }

        private Result Validate()
        {
            IsValidating = true;
            try
            {
                Result result = CheckAllRequired();
                // CheckChildrenInDatabase runs only after CheckAllRequired succeeds, and its
                // result is added to the first one.
                return result.IsSuccess ? result.Add(CheckChildrenInDatabase()) : result;
            }
            finally
            {
                IsValidating = false;
            }
        }

        private string UserName
        {
            // ComponentUser is preferred; the provider's user name is used only when no user is
            // set.
            get { return ComponentUser != null ? ComponentUser.UserName : ComponentProvider.UserName; }
        }

        private void Stamp(string byColumn, string dateColumn)
        {
            // Each stamp is written only when the data object has that field.
            if (Field(byColumn) != null)
            {
                SetDataValue(byColumn, UserName);
            }
            if (Field(dateColumn) != null)
            {
                SetDataValue(dateColumn, ServerApplication.GetDateNow());
            }
        }

        /// <summary>Takes a new key from the key column's sequence, stamps, validates and inserts the row.</summary>
        protected Result AddInternal()
        {
            // Status Add blocks auto-loading for the whole insert; finally always resets it.
            ComponentStatus = ComponentProcessStatus.Add;
            try
            {
                SchemaTable schema = Schema;
                Result result = Result.Success;
                foreach (DBRef key in _keyColumns)
                {
                    SchemaColumn column = (SchemaColumn)schema.Columns[key.Column];
                    // Only key columns whose schema names a RefTable get a value from nextval on
                    // the Owner.RefTable sequence. AccessUser declares none, so its key stays as
                    // set.
                    if (column != null && !string.IsNullOrEmpty(column.RefTable))
                    {
                        DataSet ds = null;
                        result = DataServices.ExecSQL(ComponentProvider,
                            "SELECT nextval('" + schema.Owner + "." + column.RefTable + "')", null, ref ds);
                        if (!result.IsSuccess)
                        {
                            return result;
                        }
                        // The next value is converted to int before being set as the key.
                        SetDataValue(key.Column, Convert.ToInt32(ds.Tables[0].Rows[0][0]));
                    }
                }
                // Stamping comes before validation, so required checks see ADDBY and ADDDTTM.
                Stamp("ADDBY", "ADDDTTM");
                result = Validate();
                if (!result.IsSuccess)
                {
                    return result;
                }
                // Only columns with values are inserted, which leaves the others to the database.
                List<string> columns = SetColumns.ToList();
                DBParameterCollection parameters = new DBParameterCollection();
                foreach (string c in columns)
                {
                    parameters.Add(c, RawValue(c));
                }
                result = DataServices.ExecNonQuery(ComponentProvider,
                    "INSERT INTO " + schema.QualifiedName + " (" + string.Join(", ", columns)
                    + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c)) + ")", parameters);
                // A successful insert clears the dirty flags and counts as loaded, so no reload
                // follows.
                if (result.IsSuccess)
                {
                    UnderlyingDataStore.ClearDirty();
                    IsLoaded = true;
                }
                return result;
            }
            finally
            {
                ComponentStatus = ComponentProcessStatus.None;
            }
        }

        /// <summary>Validates and writes the dirty columns of the record.</summary>
        protected Result UpdateInternal()
        {
            // Loads an unread record first so that the stored values are in place before stamping
            // and before the dirty columns are collected.
            if (CanAutoLoad(null))
            {
                LoadByKey();
            }
            ComponentStatus = ComponentProcessStatus.Update;
            try
            {
                Stamp("MODBY", "MODDTTM");
                Result result = Validate();
                if (!result.IsSuccess)
                {
                    return result;
                }
                // Key columns are never written; they only select the row in the WHERE clause.
                List<string> columns = DataColumns.Where(c => IsDirty(c) && !KeyNames.Contains(c)).ToList();
                DBParameterCollection parameters = new DBParameterCollection();
                foreach (string c in columns)
                {
                    // A column flagged null is sent as a null parameter rather than its field
                    // default, such as 0.
                    parameters.Add(c, IsNull(c) ? null : RawValue(c));
                }
                string sql = "UPDATE " + Schema.QualifiedName + " SET "
                    + string.Join(", ", columns.Select(c => c + " = @" + c)) + " WHERE " + Where(KeyNames, parameters);
                result = DataServices.ExecNonQuery(ComponentProvider, sql, parameters);
                if (result.IsSuccess)
                {
                    UnderlyingDataStore.ClearDirty();
                }
                return result;
            }
            finally
            {
                ComponentStatus = ComponentProcessStatus.None;
            }
        }

        /// <summary>Deletes the record by its key.</summary>
        protected Result DeleteInternal()
        {
            ComponentStatus = ComponentProcessStatus.Deleted;
            try
            {
                // Without a full key no DELETE runs, and the result of CheckRequiredIDs is
                // returned.
                if (!HasKey)
                {
                    return CheckRequiredIDs();
                }
                DBParameterCollection parameters = new DBParameterCollection();
                return DataServices.ExecNonQuery(ComponentProvider,
                    "DELETE FROM " + Schema.QualifiedName + " WHERE " + Where(KeyNames, parameters), parameters);
            }
            finally
            {
                ComponentStatus = ComponentProcessStatus.None;
            }
        }

        protected Result BeginTransaction(string savePoint)
        {
            // Savepoints are handled by the provider under the given name.
            return ComponentProvider.BeginTransaction(savePoint);
        }

        protected Result CommitTransaction(string savePoint)
        {
            return ComponentProvider.CommitTransaction(savePoint);
        }

        protected Result RollBackTransaction(string savePoint)
        {
            return ComponentProvider.RollBackTransaction(savePoint);
        }

        #endregion

        /// <summary>The message of the resource key, formatted with args.</summary>
        protected string LoadLocalString(string key, params string[] args)
        {
            return CoreResources.Format(key, args);
        }

        public void Dispose()
        {
            // Disposing only drops the cached children.
            _children.Clear();
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>Reads the columns written by WriteXml, one element each.</summary>
        public void ReadXml(XmlReader reader)
        {
            // Each element name is matched to a field. An unknown element's content is read and
            // skipped, so the reader still moves past it.
            reader.ReadStartElement();
            while (reader.IsStartElement())
            {
                string column = reader.Name;
                FieldInfo field = Field(column);
                string text = reader.ReadElementContentAsString();
                if (field != null)
                {
                    // Invariant culture parses text like "100" the same way WriteXml formatted it.
                    // Going through SetDataValue sets the dirty and null flags.
                    SetDataValue(column, Convert.ChangeType(text, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            reader.ReadEndElement();
        }

        /// <summary>Writes each column that has a value as an element.</summary>
        public void WriteXml(XmlWriter writer)
        {
            // Only columns that have a value are written, and there is no wrapper element of its
            // own.
            foreach (string column in SetColumns)
            {
                writer.WriteElementString(column, Convert.ToString(RawValue(column), System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Replaces the dictionary that deserialization left null.
            _children = new Dictionary<string, IComponent>();
        }
    }

    /// <summary>A component whose key is made of the keys of the records it links.</summary>
    [Serializable]
    public abstract class LinkComponent : Component
    {
        protected LinkComponent()
        {
        }

        /// <summary>
        /// The base constructor reads nothing from the serialization info.
        /// </summary>
        protected LinkComponent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
