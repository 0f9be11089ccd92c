using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace Welririx.Core.License.Audit
{
    [GeneratedCode("Infor Global Solutions - Infor Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public abstract class DetailBase : Component, IDetailBase, IReadOnlyComponent, INonValidateComponent
    {
        private DetailBaseData _detailBaseData = new DetailBaseData();
        [GeneratedCode("Infor Global Solutions - Infor Public Sector Rev 8.4.0.0", "8.4.0.0")]
        public class DetailBaseData : ComponentData<DetailBaseData>
        {
            public string ADDBY;
            public DateTime ADDDTTM;
            public Int32 AUDITUSERKEY;
            public Int32 DETAILSKEY;
            public DateTime LOGINTIME;
            public DateTime LOGOUTTIME;
            public string MODBY;
            public DateTime MODDTTM;

            public DetailBaseData() : base(8)
            {
            }

            public override int GetColumnIndex(string name)
            {
                int retVal = -1;

                switch(name.ToUpper())
                {
                    case "ADDBY":
                        retVal = 0;
                        break;
                    case "ADDDTTM":
                        retVal = 1;
                        break;
                    case "AUDITUSERKEY":
                        retVal = 2;
                        break;
                    case "DETAILSKEY":
                        retVal = 3;
                        break;
                    case "LOGINTIME":
                        retVal = 4;
                        break;
                    case "LOGOUTTIME":
                        retVal = 5;
                        break;
                    case "MODBY":
                        retVal = 6;
                        break;
                    case "MODDTTM":
                        retVal = 7;
                        break;
                }
                return retVal;
            }

            protected override void Copy(DetailBaseData from, DetailBaseData to)
            {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.AUDITUSERKEY = from.AUDITUSERKEY;
                to.DETAILSKEY = from.DETAILSKEY;
                to.LOGINTIME = from.LOGINTIME;
                to.LOGOUTTIME = from.LOGOUTTIME;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
            }
            
        }

        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;            

        public DetailBase()
        {
            m_sTableName = "Details";  // The name of the table in the database
            KeyColumns.Add(new DBRef(m_sTableName, "DETAILSKEY"));
            ParentLinkages.Add(new DBParentLinkage("AUDITUSERKEY", "USERSKEY", "Users"));
            
            SetDefaultValues();
        }

        public DetailBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_sTableName = "Details";  // The name of the table in the database
            KeyColumns.Add(new DBRef(m_sTableName, "DETAILSKEY"));
            ParentLinkages.Add(new DBParentLinkage("AUDITUSERKEY", "USERSKEY", "Users"));
            
            SetDefaultValues();
        }

        private static Object m_SchemaTableSync = new Object();

        public virtual IUser AuditUser
        {
            get
            {
                if (CanAutoLoad("AUDITUSERKEY"))
                {
                    LoadByKey();
                }

                Result oChildLoadResult = null;

                IComponent oChild = null;
                
                // By default, maintain a null child for this column
                if (_detailBaseData.AUDITUSERKEY == NullDefault.IntDefault)
                {
                    _detailBaseData.AUDITUSERKEY = 1;
                    _detailBaseData.SetNotNull("AUDITUSERKEY");
                }
                
                // Retrieve or create the child object containing the parent key for this record
                oChildLoadResult = GetChild("Welririx.Core.License.Audit.User", "AuditUser", ref oChild, true);
                
                // Since child did not already exist, set it up for foreign keyed retrieval
                if(oChildLoadResult[0].Code == NewChildCode)
                {
                    ((IUser)oChild).AuditUserKey = _detailBaseData.AUDITUSERKEY;
                }
                else // child already exists with a valid primary key.  Don't let backlink update us to a foreign key
                {
                    
                    if(oChild != null)
                    {
                        _detailBaseData.AUDITUSERKEY = ((IUser)oChild).AuditUserKey;
                        InternalOnPropertyChanged("AUDITUSERKEY", _detailBaseData.AUDITUSERKEY );
                    }
                }
                return (IUser)oChild;
            }

            set
            {

                if (CanAutoLoad("AUDITUSERKEY"))
                {
                    LoadByKey();
                }

                // By default, maintain a null child for this column
                bool fireEvent = false;
                if (((value == null && _detailBaseData.AUDITUSERKEY != NullDefault.IntDefault) || (value != null && _detailBaseData.AUDITUSERKEY != value.AuditUserKey )))
                {
                    _detailBaseData.SetDirty("AUDITUSERKEY");
                    fireEvent = true;

                    
                }

                if (value == null || value.AuditUserKey == 0)
                {
                    RemoveChild("Welririx.Core.License.Audit.User", "AuditUser");
                    _detailBaseData.AUDITUSERKEY = 1;
                }
                else
                {
                    SetChild("Welririx.Core.License.Audit.User", "AuditUser", value);                    

                    _detailBaseData.AUDITUSERKEY = value.AuditUserKey;
                }
                _detailBaseData.SetNotNull("AUDITUSERKEY");
                

                if (fireEvent)
                {
                    InternalOnPropertyChanged("AUDITUSERKEY", _detailBaseData.AUDITUSERKEY);
                }
                
            }
        }

        public virtual Int32 DetailsKey
        {
            get
            {
                return _detailBaseData.DETAILSKEY;
            }

            set
            {
                bool notifyParent = false;
                bool fireEvent = false;
                if (_detailBaseData.DETAILSKEY != value )
                {
                    _detailBaseData.SetDirty("DETAILSKEY");
                    fireEvent = true;
                    IsValid = false;
                    IsLoaded = false;
                    notifyParent = true;
                }

                if (IsEmptyValue(value))
                {
                    _detailBaseData.SetNull("DETAILSKEY");
                    _detailBaseData.DETAILSKEY = NullDefault.IntDefault;
                }
                else
                {
                    _detailBaseData.SetNotNull("DETAILSKEY");                            
                    _detailBaseData.DETAILSKEY = value;
                }

                
                // Notify parent that our parent key was changed
                if (notifyParent)
                {
                    // happens if this object's key column(s) updated
                    NotifyParent();
                }
                if (fireEvent)
                {
                    InternalOnPropertyChanged("DETAILSKEY", _detailBaseData.DETAILSKEY );
                }
            }
        }

        public virtual ILicenseCollection Licenses
        {
            get 
            { 
                IComponent retVal; 
                Result result = GetChild("Welririx.Core.License.Audit.LicenseCollection", "Licenses", out retVal); 
                if(result[0].Code == NewChildCode) 
                ((ILicenseCollectionBase)retVal).Detail = _detailBaseData.DETAILSKEY; 
                return (ILicenseCollection)retVal;
            }
            
        }
        public virtual DateTime LoginTime
        {
            get
            {
                if (CanAutoLoad("LOGINTIME"))
                {
                    LoadByKey();
                }
                return _detailBaseData.LOGINTIME;
            }

            set
            {

                if (CanAutoLoad("LOGINTIME"))
                {
                    LoadByKey();
                }
                bool fireEvent = false;
                if (_detailBaseData.LOGINTIME != value )
                {
                    _detailBaseData.SetDirty("LOGINTIME");
                    fireEvent = true;
                }

                if (IsEmptyValue(value))
                {
                    _detailBaseData.SetNull("LOGINTIME");
                    _detailBaseData.LOGINTIME = NullDefault.DateTimeDefault;
                }
                else
                {
                    _detailBaseData.SetNotNull("LOGINTIME");                            
                    _detailBaseData.LOGINTIME = value;
                }
                if (fireEvent)
                {
                    InternalOnPropertyChanged("LOGINTIME", _detailBaseData.LOGINTIME );
                }
            }
        }

        public virtual DateTime LogoutTime
        {
            get
            {
                if (CanAutoLoad("LOGOUTTIME"))
                {
                    LoadByKey();
                }
                return _detailBaseData.LOGOUTTIME;
            }

            set
            {

                if (CanAutoLoad("LOGOUTTIME"))
                {
                    LoadByKey();
                }
                bool fireEvent = false;
                if (_detailBaseData.LOGOUTTIME != value )
                {
                    _detailBaseData.SetDirty("LOGOUTTIME");
                    fireEvent = true;
                }

                if (IsEmptyValue(value))
                {
                    _detailBaseData.SetNull("LOGOUTTIME");
                    _detailBaseData.LOGOUTTIME = NullDefault.DateTimeDefault;
                }
                else
                {
                    _detailBaseData.SetNotNull("LOGOUTTIME");                            
                    _detailBaseData.LOGOUTTIME = value;
                }
                if (fireEvent)
                {
                    InternalOnPropertyChanged("LOGOUTTIME", _detailBaseData.LOGOUTTIME );
                }
            }
        }
        public override String SystemLicense
        {
            get
            {
                return "";
            }
        }
        [ClientVisibility(ClientVisibility.VisibilityLevel.HideAll)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _detailBaseData;
            }
        }

        protected override Result CheckAllRequired()
        {
            Result totalResult = Result.Success, childResult = Result.Success;

            totalResult = base.CheckAllRequired();

            if (AuditUser != null)
            {
                childResult = AuditUser.CheckRequiredIDs();
            }

            if ( AuditUser == null || AuditUser.IsNullRec || IsNull("AUDITUSERKEY") || !childResult.IsSuccess )
            {
                totalResult = totalResult.Add(childResult);
                totalResult = totalResult.Add(new Result((int)CoreComponentResultCodes.ERROR_REQUIRED_FIELD, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", new string[] { "AuditUser", "Detail" })));
            }

            return totalResult;
        }

        protected override Result CheckChildrenInDatabase()
        {
            Result totalResult = Result.Success, childResult = Result.Success;

            totalResult = base.CheckChildrenInDatabase();

            if (AuditUser != null)
            {
                childResult = AuditUser.CheckInDatabase();
            
                if (!childResult.IsSuccess)
                {
                    totalResult = totalResult.Add(new Result((int)CoreComponentResultCodes.INVALID_PARENT_KEY, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", new string[] { "AuditUser" })));
                    totalResult = totalResult.Add(childResult);
                }
                else
                {
                    // check just the effective status
                    if (this.IsDirty("AUDITUSERKEY") && !AuditUser.IsEffective && AuditUser.IsLoaded)
                    {
                        totalResult = totalResult.Add(new Result((int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", new string[] { "AuditUser" })));
                    }
                    else // re-set the child so that the link gets reestablished
                    {
                        AuditUser = AuditUser;
                    }
                }
            }

            return totalResult;
        }

        public override object GetDataValue(string name)
        { 
            object retVal;

            switch(name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.ADDDTTM;
                    break;
                case "AUDITUSERKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.AUDITUSERKEY;
                    break;
                case "DETAILSKEY":
                    retVal = (object)_detailBaseData.DETAILSKEY;
                    break;
                case "LOGINTIME":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.LOGINTIME;
                    break;
                case "LOGOUTTIME":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.LOGOUTTIME;
                    break;
                case "MODBY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retVal = _detailBaseData.MODDTTM;
                    break;
                default:
                    retVal = base.GetDataValue(name);
                    break;
            }
            return retVal;
        }

        public static Result GetFKRelationships(ref RelationPool oFKRelationships)
        {
            Result result = Result.Success;

            if (!oFKRelationships.ContainsKey("DETAILS1"))
            {
                CRelation oRelation1 = new CRelation();
                
                oRelation1.Name = "DETAILS";
                oRelation1.FromProdFamAndTable = "Core.License.Audit.Details";
                oRelation1.FromKey = "AUDITUSERKEY";
                oRelation1.ToProdFamAndTable = "Core.License.Audit.Users";
                oRelation1.ToKey = "USERSKEY";
                oRelation1.CommonID = "Details";
                
                oFKRelationships.Add("DETAILS1",oRelation1);
            }

            return result;
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            Result result = Result.Success;
            
            if (m_SchemaTable == null)
            {
               lock(m_SchemaTableSync)
               {
                  if (m_SchemaTable == null)
                  {
                        oTable = new SchemaTable();

                       oTable.Name = "Details";
                       oTable.Owner = "Core_License_Audit";
                       oTable.CommonID = "Detail";
                       oTable.ProductFamily = "Core.License.Audit";
                       oTable.HasNullRec = true;
                       oTable.Moniker = "Welririx.Core.License.Audit.Detail";
                       oTable.TableType = TableType.Table;

                       SchemaColumn oColumn1 = new SchemaColumn();

                       oColumn1.Name = "ADDBY";
                       oColumn1.CommonID = "AddedBy";
                       oColumn1.DataType = "V";
                       oColumn1.ParentObject = oTable;
                       oColumn1.Length = 30;
                       oColumn1.UseSearchOrder = 0;
                       oColumn1.ShowSearchOrder = 0;
                       oColumn1.DefaultValue = "";
                       oColumn1.HasCheckConstraint = false;

                       oTable.Columns.Add("ADDBY", oColumn1);

                       SchemaColumn oColumn2 = new SchemaColumn();

                       oColumn2.Name = "ADDDTTM";
                       oColumn2.CommonID = "AddedDateTime";
                       oColumn2.DataType = "T";
                       oColumn2.ParentObject = oTable;
                       oColumn2.Length = 0;
                       oColumn2.UseSearchOrder = 0;
                       oColumn2.ShowSearchOrder = 0;
                       oColumn2.DefaultValue = "GETDATE()";
                       oColumn2.HasCheckConstraint = false;

                       oTable.Columns.Add("ADDDTTM", oColumn2);

                       SchemaColumn oColumn3 = new SchemaColumn();

                       oColumn3.Name = "AUDITUSERKEY";
                       oColumn3.CommonID = "AuditUser";
                       oColumn3.DataType = "I";
                       oColumn3.ParentObject = oTable;
                       oColumn3.Length = 0;
                       oColumn3.UseSearchOrder = 0;
                       oColumn3.ShowSearchOrder = 0;
                       oColumn3.DefaultValue = "1";
                       oColumn3.HasCheckConstraint = false;
                       oColumn3.FKey = "Core.License.Audit.Users";
                       oColumn3.FKeyAsCommonID = "Core.License.Audit.User";
                       oColumn3.FKeyColName = "USERSKEY";

                       oTable.Columns.Add("AUDITUSERKEY", oColumn3);

                       SchemaColumn oColumn4 = new SchemaColumn();

                       oColumn4.Name = "DETAILSKEY";
                       oColumn4.CommonID = "DetailsKey";
                       oColumn4.DataType = "I";
                       oColumn4.ParentObject = oTable;
                       oColumn4.Length = 0;
                       oColumn4.UseSearchOrder = 0;
                       oColumn4.ShowSearchOrder = 0;
                       oColumn4.DefaultValue = "";
                       oColumn4.HasCheckConstraint = false;
                       oColumn4.Key = "PRIMARY";
                       oColumn4.RefTable = "ZEQ_Details";

                       oTable.PrimaryKeyColl.Add ("DETAILSKEY" );
                       oTable.Columns.Add("DETAILSKEY", oColumn4);

                       SchemaColumn oColumn5 = new SchemaColumn();

                       oColumn5.Name = "MODBY";
                       oColumn5.CommonID = "LastModifiedBy";
                       oColumn5.DataType = "V";
                       oColumn5.ParentObject = oTable;
                       oColumn5.Length = 30;
                       oColumn5.UseSearchOrder = 0;
                       oColumn5.ShowSearchOrder = 0;
                       oColumn5.DefaultValue = "";
                       oColumn5.HasCheckConstraint = false;

                       oTable.Columns.Add("MODBY", oColumn5);

                       SchemaColumn oColumn6 = new SchemaColumn();

                       oColumn6.Name = "MODDTTM";
                       oColumn6.CommonID = "LastModifiedDateTime";
                       oColumn6.DataType = "T";
                       oColumn6.ParentObject = oTable;
                       oColumn6.Length = 0;
                       oColumn6.UseSearchOrder = 0;
                       oColumn6.ShowSearchOrder = 0;
                       oColumn6.DefaultValue = "";
                       oColumn6.HasCheckConstraint = false;

                       oTable.Columns.Add("MODDTTM", oColumn6);

                       SchemaColumn oColumn7 = new SchemaColumn();

                       oColumn7.Name = "LOGINTIME";
                       oColumn7.CommonID = "LoginTime";
                       oColumn7.DataType = "T";
                       oColumn7.ParentObject = oTable;
                       oColumn7.Length = 0;
                       oColumn7.UseSearchOrder = 0;
                       oColumn7.ShowSearchOrder = 0;
                       oColumn7.DefaultValue = "";
                       oColumn7.HasCheckConstraint = false;

                       oTable.Columns.Add("LOGINTIME", oColumn7);

                       SchemaColumn oColumn8 = new SchemaColumn();

                       oColumn8.Name = "LOGOUTTIME";
                       oColumn8.CommonID = "LogoutTime";
                       oColumn8.DataType = "T";
                       oColumn8.ParentObject = oTable;
                       oColumn8.Length = 0;
                       oColumn8.UseSearchOrder = 0;
                       oColumn8.ShowSearchOrder = 0;
                       oColumn8.DefaultValue = "";
                       oColumn8.HasCheckConstraint = false;

                       oTable.Columns.Add("LOGOUTTIME", oColumn8);
                       
                       m_SchemaTable = oTable;                    
                   }
               }
            }
            oTable = m_SchemaTable;

            return result;
        }
        public static string GetTableNameOfChildCollection( string sFKCommonID )
        {
    
            if (sFKCommonID.CompareTo("Licenses") == 0)
                return "Core.License.Audit.License";
            else 
                return null;        
        }
        
        protected override Result GetTheSchemaTable( out SchemaTable oTable )
        {
            Result result = Result.Success;
            
            oTable = null;
            result = GetSchemaTable(out oTable);

            if (result.IsSuccess == true)
            {
                result = AppendParentClassColumnsToSchema(ref oTable);
            }

            return result;
        }

        public override Result SetDataValue(string name, object value)
        { 
            Result result = Result.Success;
            
            switch(name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is string)
                    {
                        if ((string)value != _detailBaseData.ADDBY)
                        {
                            _detailBaseData.SetDirty("ADDBY");
                            _detailBaseData.ADDBY = (string)value;
                            InternalOnPropertyChanged("ADDBY", _detailBaseData.ADDBY );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("ADDBY");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("ADDBY");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", Convert.ToString(value) }));
                    }
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is DateTime)
                    {
                        if ((DateTime)value != _detailBaseData.ADDDTTM)
                        {
                            _detailBaseData.SetDirty("ADDDTTM");
                            _detailBaseData.ADDDTTM = (DateTime)value;
                            InternalOnPropertyChanged("ADDDTTM", _detailBaseData.ADDDTTM );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("ADDDTTM");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("ADDDTTM");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", Convert.ToString(value) }));
                    }
                    break;
                case "AUDITUSERKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is Int32 )
                    {
                        if ((Int32)value != _detailBaseData.AUDITUSERKEY)
                        {
                            _detailBaseData.SetDirty("AUDITUSERKEY");
                            _detailBaseData.AUDITUSERKEY = (Int32)value;
                            InternalOnPropertyChanged("AUDITUSERKEY", _detailBaseData.AUDITUSERKEY );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("AUDITUSERKEY");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("AUDITUSERKEY");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
                    }
                    break;
                case "DETAILSKEY":
                    if (value is Int32 )
                    {
                        if ((Int32)value != _detailBaseData.DETAILSKEY)
                        {
                            _detailBaseData.SetDirty("DETAILSKEY");
                            IsValid = false;
                            IsLoaded = false;

                            _detailBaseData.DETAILSKEY = (Int32)value;

                            NotifyParent();
                            InternalOnPropertyChanged("DETAILSKEY", _detailBaseData.DETAILSKEY );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("DETAILSKEY");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("DETAILSKEY");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
                    }
                    break;
                case "LOGINTIME":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is DateTime)
                    {
                        if ((DateTime)value != _detailBaseData.LOGINTIME)
                        {
                            _detailBaseData.SetDirty("LOGINTIME");
                            _detailBaseData.LOGINTIME = (DateTime)value;
                            InternalOnPropertyChanged("LOGINTIME", _detailBaseData.LOGINTIME );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("LOGINTIME");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("LOGINTIME");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", Convert.ToString(value) }));
                    }
                    break;
                case "LOGOUTTIME":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is DateTime)
                    {
                        if ((DateTime)value != _detailBaseData.LOGOUTTIME)
                        {
                            _detailBaseData.SetDirty("LOGOUTTIME");
                            _detailBaseData.LOGOUTTIME = (DateTime)value;
                            InternalOnPropertyChanged("LOGOUTTIME", _detailBaseData.LOGOUTTIME );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("LOGOUTTIME");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("LOGOUTTIME");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", Convert.ToString(value) }));
                    }
                    break;
                case "MODBY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is string)
                    {
                        if ((string)value != _detailBaseData.MODBY)
                        {
                            _detailBaseData.SetDirty("MODBY");
                            _detailBaseData.MODBY = (string)value;
                            InternalOnPropertyChanged("MODBY", _detailBaseData.MODBY );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("MODBY");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("MODBY");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", Convert.ToString(value) }));
                    }
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is DateTime)
                    {
                        if ((DateTime)value != _detailBaseData.MODDTTM)
                        {
                            _detailBaseData.SetDirty("MODDTTM");
                            _detailBaseData.MODDTTM = (DateTime)value;
                            InternalOnPropertyChanged("MODDTTM", _detailBaseData.MODDTTM );
                        }
                        if (IsEmptyValue(value))
                        {
                            _detailBaseData.SetNull("MODDTTM");
                        }
                        else
                        {
                            _detailBaseData.SetNotNull("MODDTTM");
                        }
                    }
                    else
                    {
                        result = new Result((int)BaseComponentResultCodes.ERROR_INVALID_VALUE, Welririx.Core.ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", Convert.ToString(value) }));
                    }
                    break;
                default:
                    result = base.SetDataValue(name, value);
                    break;
            }
            return result;
        }
        
        public override void SetDefaultValues() 
        {
            _detailBaseData.ADDBY = NullDefault.StringDefault;
            _detailBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _detailBaseData.AUDITUSERKEY = NullDefault.IntDefault;
            _detailBaseData.DETAILSKEY = NullDefault.IntDefault;
            _detailBaseData.LOGINTIME = NullDefault.DateTimeDefault;
            _detailBaseData.LOGOUTTIME = NullDefault.DateTimeDefault;
            _detailBaseData.MODBY = NullDefault.StringDefault;
            _detailBaseData.MODDTTM = NullDefault.DateTimeDefault;
            base.SetDefaultValues();
        }
    }
}
