/*
 * Represents one row of Core_AccessControl.ZACCUSR as a Component whose two-field data object
 * holds USRKEY and USERNAME. The constructor makes USRKEY the only key column, so the base class's
 * key-based load, update and delete apply, and the user also acts as its own saving user. Changing
 * the key through SetDataValue marks the record unloaded, so the next UserName read loads the row
 * of the new key. The schema table is built on first request and kept in a static field shared by
 * every instance. Licence lists and transactions are passed on to LicenseCheck and to the base
 * component's provider.
 */
using System;
using System.Collections;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.License;

namespace Welririx.Core.AccessControl
{
    public interface IAccessUserBase
    {
        int UserKey { get; set; }
    }

    /// <summary>The user a server application works for: its record, connection and agency.</summary>
    public interface IAccessUser : IAccessUserBase, IComponent
    {
        string UserName { get; }
        CDBProvider GetProvider();
        uint GetAgencyKey();
        Hashtable GetPurchasedServerLicListByID();
        Result BeginTransaction(string savePoint);
        Result CommitTransaction(string savePoint);
        Result RollBackTransaction(string savePoint);
    }

    /// <summary>A user of Core_AccessControl.ZACCUSR, loaded by its key (USRKEY).</summary>
    [Serializable]
    public class AccessUser : Component, IAccessUser
    {
        [Serializable]
        public class AccessUserData : ComponentData<AccessUserData>
        {
            /// <summary>
            /// Field names must match the column names: the base component finds fields by column
            /// name through reflection, ignoring case.
            /// </summary>
            public int USRKEY;
            public string USERNAME;

            /// <summary>
            /// The 2 matches the two columns that GetColumnIndex maps, at indexes 0 and 1.
            /// </summary>
            public AccessUserData() : base(2)
            {
            }

            public override int GetColumnIndex(string name)
            {
                // ToUpper makes the lookup case-insensitive. Names without a column give -1, and
                // the base component then leaves such fields out of its column list.
                switch (name.ToUpper())
                {
                    case "USRKEY": return 0;
                    case "USERNAME": return 1;
                    default: return -1;
                }
            }

            protected override void Copy(AccessUserData from, AccessUserData to)
            {
                to.USRKEY = from.USRKEY;
                to.USERNAME = from.USERNAME;
            }
        }

        /// <summary>
        /// Shared by all AccessUser instances and filled lazily by GetTheSchemaTable.
        /// </summary>
        private static SchemaTable m_SchemaTable;
        private readonly AccessUserData _data = new AccessUserData();

        public AccessUser()
        {
            m_sTableName = "ZACCUSR";
            // A single key column lets NotifyParent, which needs exactly one key, pass this user's
            // key on to a parent.
            KeyColumns.Add(new DBRef(m_sTableName, "USRKEY"));
        }

        /// <summary>The user of key userKey on provider; its record loads when first read.</summary>
        public AccessUser(CDBProvider provider, int userKey)
            : this()
        {
            ComponentProvider = provider;
            // The user is its own saving user, so stamping on save takes the name from this
            // record's USERNAME.
            ComponentUser = this;
            UserKey = userKey;
        }

        public int UserKey
        {
            get { return _data.USRKEY; }
            // The setter goes through the SetDataValue override so that a changed key resets
            // loading; reads do not load because they use the field directly.
            set { SetDataValue("USRKEY", value); }
        }

        public string UserName
        {
            get { return (string)GetDataValue("USERNAME"); }
        }

        public override Result SetDataValue(string name, object value)
        {
            // The change is detected before the base call, since afterwards the field already
            // holds the new value. Setting key 100 to 100 again leaves IsLoaded as it was.
            bool keyChanged = string.Equals(name, "USRKEY", StringComparison.OrdinalIgnoreCase) && !Equals(value, _data.USRKEY);
            Result result = base.SetDataValue(name, value);
            if (keyChanged && result.IsSuccess)
            {
                // With IsLoaded false, the next read loads the row of the new key. NotifyParent
                // then writes the key into the linked column of a parent that made this user.
                IsLoaded = false;
                NotifyParent();
            }
            return result;
        }

        public override string SystemLicense
        {
            get { return ""; }
        }

        public override IComponentData UnderlyingDataStore
        {
            get { return _data; }
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            if (m_SchemaTable == null)
            {
                // Built once; HasNullRec is set and the table is an ordinary table owned by
                // Core_AccessControl.
                SchemaTable table = new SchemaTable
                {
                    Name = "ZACCUSR",
                    Owner = "Core_AccessControl",
                    CommonID = "AccessUser",
                    ProductFamily = "Core.AccessControl",
                    Moniker = typeof(AccessUser).FullName,
                    HasNullRec = true,
                    TableType = TableType.Table
                };
                table.Columns.Add("USRKEY", new SchemaColumn { Name = "USRKEY", CommonID = "UserKey", DataType = "I", Key = "PRIMARY", ParentObject = table });
                // USERNAME is limited to 30 characters in the schema.
                table.Columns.Add("USERNAME", new SchemaColumn { Name = "USERNAME", CommonID = "UserName", DataType = "V", Length = 30, ParentObject = table });
                table.PrimaryKeyColl.Add("USRKEY");
                m_SchemaTable = table;
            }
            oTable = m_SchemaTable;
            return Result.Success;
        }

        public CDBProvider GetProvider()
        {
            return ComponentProvider;
        }

        /// <summary>The provider's agency key, else the configured agency.</summary>
        public uint GetAgencyKey()
        {
            // A null provider agency falls back to the configured one.
            return ComponentProvider.AgencyKey ?? ServerApplication.AgencyID;
        }

        public Hashtable GetPurchasedServerLicListByID()
        {
            // A new LicenseCheck is built on every call, with this user's provider and agency.
            return new LicenseCheck(ComponentProvider, GetAgencyKey()).GetPurchasedServerLicensesByID();
        }

        /// <summary>
        /// new hides the base's protected method with a public one that calls it, which is how
        /// IAccessUser's transaction members are met.
        /// </summary>
        public new Result BeginTransaction(string savePoint)
        {
            return base.BeginTransaction(savePoint);
        }

        public new Result CommitTransaction(string savePoint)
        {
            return base.CommitTransaction(savePoint);
        }

        public new Result RollBackTransaction(string savePoint)
        {
            return base.RollBackTransaction(savePoint);
        }
    }
}
