namespace Welririx.Core.License.Audit
{
    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Data.Paging;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class UserCollectionBase : ComponentCollection, IUserCollectionBase, IComponentCollection, IComponent, INonValidateComponent, IReadOnlyComponent, IDisposable, IXmlSerializable, ITransactable, IStateManager, Welririx.Core.Data.Paging.IPager, ICollection, IEnumerable, System.ComponentModel.IListSource
    {
        private UserBase.UserBaseData _userBaseData = new UserBase.UserBaseData();

        public UserCollectionBase()
        {
            this.m_sTableName = "Users";
            base.KeyColumns.Add(new DBRef(this.m_sTableName, "USERSKEY"));
            base.IDColumns.Add(new DBRef(this.m_sTableName, "USERKEY"));
            base.ParentLinkages.Add(new DBParentLinkage("USERKEY", "USRKEY", "ZACCUSR"));
            this.SetDefaultValues();
        }

        public UserCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.m_sTableName = "Users";
            base.KeyColumns.Add(new DBRef(this.m_sTableName, "USERSKEY"));
            base.IDColumns.Add(new DBRef(this.m_sTableName, "USERKEY"));
            base.ParentLinkages.Add(new DBParentLinkage("USERKEY", "USRKEY", "ZACCUSR"));
            this.SetDefaultValues();
        }

        public virtual int AuditUserKey
        {
            get
            {
                return this._userBaseData.USERSKEY;
            }
            set
            {
                bool parentChanged = false;
                bool valueChanged = false;
                if (this._userBaseData.USERSKEY != value)
                {
                    this._userBaseData.SetDirty("USERSKEY");
                    valueChanged = true;
                    base.IsValid = false;
                    base.IsLoaded = false;
                    parentChanged = true;
                }
                if (Component.IsEmptyValue(value))
                {
                    this._userBaseData.SetNull("USERSKEY");
                    this._userBaseData.USERSKEY = NullDefault.IntDefault;
                }
                else
                {
                    this._userBaseData.SetNotNull("USERSKEY");
                    this._userBaseData.USERSKEY = value;
                }
                if (parentChanged)
                {
                    base.NotifyParent();
                }
                if (valueChanged)
                {
                    base.InternalOnPropertyChanged("USERSKEY", this._userBaseData.USERSKEY);
                }
            }
        }

        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Core.License.Audit.User";
            }
        }

        public override object GetDataValue(string name)
        {
            if (name.ToUpper() == "USERSKEY")
            {
                return this._userBaseData.USERSKEY;
            }
            if (name.ToUpper() == "USERKEY")
            {
                if (base.CanAutoLoad(name))
                {
                    base.LoadByKey();
                }
                return this._userBaseData.USERKEY;
            }
            return base.GetDataValue(name);
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return UserBase.GetSchemaTable(out oTable);
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return UserBase.GetSchemaTable(out oTable);
        }

        public virtual int User
        {
            get
            {
                if (base.CanAutoLoad("USERKEY"))
                {
                    base.LoadByKey();
                }
                return this._userBaseData.USERKEY;
            }
            set
            {
                if (base.CanAutoLoad("USERKEY"))
                {
                    base.LoadByKey();
                }
                bool valueChanged = false;
                if (this._userBaseData.USERKEY != value)
                {
                    this._userBaseData.SetDirty("USERKEY");
                    valueChanged = true;
                    base.IsValid = false;
                    if (Component.IsEmptyValue(value))
                    {
                        this.AuditUserKey = NullDefault.IntDefault;
                    }
                }
                if (Component.IsEmptyValue(value))
                {
                    this._userBaseData.SetNull("USERKEY");
                    this._userBaseData.USERKEY = NullDefault.IntDefault;
                }
                else
                {
                    this._userBaseData.SetNotNull("USERKEY");
                    this._userBaseData.USERKEY = value;
                }
                if (valueChanged)
                {
                    base.InternalOnPropertyChanged("USERKEY", this._userBaseData.USERKEY);
                }
            }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.Internal)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return this._userBaseData;
            }
        }

        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }

        public override Result SetDataValue(string name, object value)
        {
            Result result = Result.Success;
            if (name.ToUpper() == "USERSKEY")
            {
                if (value is int)
                {
                    if ((int) value != this._userBaseData.USERSKEY)
                    {
                        this._userBaseData.SetDirty("USERSKEY");
                        base.IsValid = false;
                        base.IsLoaded = false;
                        this._userBaseData.USERSKEY = (int) value;
                        base.NotifyParent();
                        base.InternalOnPropertyChanged("USERSKEY", this._userBaseData.USERSKEY);
                    }
                    if (Component.IsEmptyValue(value))
                    {
                        this._userBaseData.SetNull("USERSKEY");
                        return result;
                    }
                    this._userBaseData.SetNotNull("USERSKEY");
                    return result;
                }
                result = new Result(0x6d6bL, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
            }
            else if (name.ToUpper() == "USERKEY")
            {
                if (base.CanAutoLoad(name))
                {
                    base.LoadByKey();
                }
                if (value is int)
                {
                    if ((int) value != this._userBaseData.USERKEY)
                    {
                        this._userBaseData.SetDirty("USERKEY");
                        base.IsValid = false;
                        this._userBaseData.USERKEY = (int) value;
                        base.InternalOnPropertyChanged("USERKEY", this._userBaseData.USERKEY);
                        if (Component.IsEmptyValue(value))
                        {
                            this.SetDataValue("USERSKEY", NullDefault.IntDefault);
                        }
                    }
                    if (Component.IsEmptyValue(value))
                    {
                        this._userBaseData.SetNull("USERKEY");
                        return result;
                    }
                    this._userBaseData.SetNotNull("USERKEY");
                    return result;
                }
                result = new Result(0x6d6bL, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
            }
            else
            {
                result = base.SetDataValue(name, value);
            }
            return result;
        }

        public override void SetDefaultValues()
        {
            this._userBaseData.ADDBY = NullDefault.StringDefault;
            this._userBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            this._userBaseData.LASTLOGIN = NullDefault.DateTimeDefault;
            this._userBaseData.LASTLOGOUT = NullDefault.DateTimeDefault;
            this._userBaseData.MODBY = NullDefault.StringDefault;
            this._userBaseData.MODDTTM = NullDefault.DateTimeDefault;
            this._userBaseData.USERKEY = NullDefault.IntDefault;
            this._userBaseData.USERNAME = NullDefault.StringDefault;
            this._userBaseData.USERSKEY = NullDefault.IntDefault;
            base.SetDefaultValues();
        }
    }
}
