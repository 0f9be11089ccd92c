using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// The base UserBase component for Users.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Northwind Software Rev 8.4.0.0", "8.4.0.0")]
	public abstract class UserBase : Welririx.Core.Business.Component, IUserBase
	{
		#region Constructor

		/// <summary>
		/// Instantiates a new UserBase
		/// </summary>
		public UserBase(): base()
		{
			m_sTableName = "Users";
			KeyColumns.Add(new DBRef(this.m_sTableName, "USERSKEY"));
			IDColumns.Add(new DBRef(this.m_sTableName, "USERKEY"));
			ParentLinkages.Add(new DBParentLinkage("USERKEY", "USRKEY", "ZACCUSR"));
			this.SetDefaultValues();
		}

		/// <summary>
		/// Initialize a new instance of the UserBase class.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Streaming context.</param>
		public UserBase(SerializationInfo info, StreamingContext context): base(info,context)
		{

			m_sTableName = "Users";
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "USERSKEY"));
			this.IDColumns.Add(new DBRef(this.m_sTableName, "USERKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("USERKEY", "USRKEY", "ZACCUSR"));
			this.SetDefaultValues();
		}

		#endregion

		#region Data


		[System.CodeDom.Compiler.GeneratedCodeAttribute("Northwind Software Rev 8.4.0.0", "8.4.0.0")]
		public class UserBaseData : Welririx.Core.Business.ComponentData<UserBaseData>
		{
		#region Data Columns

			/// <summary>
			/// User who added this record
			/// </summary>
			public string ADDBY;
			/// <summary>
			/// Date and time the record was added
			/// </summary>
			public DateTime ADDDTTM;
			/// <summary>
			/// The date and time a user last logged in.
			/// </summary>
			public DateTime LASTLOGIN;
			/// <summary>
			/// The date and the time a user last logged out.
			/// </summary>
			public DateTime LASTLOGOUT;
			/// <summary>
			/// User who modified this record
			/// </summary>
			public string MODBY;
			/// <summary>
			/// Date and time the record was last modified
			/// </summary>
			public DateTime MODDTTM;
			/// <summary>
			/// The link between Users and USRKEY table.
			/// </summary>
			public int USERKEY;
			/// <summary>
			/// The name of Users.
			/// </summary>
			public string USERNAME;
			/// <summary>
			/// The key of this table, Users.
			/// </summary>
			public int USERSKEY;
	
		#endregion

			public UserBaseData() : base(9){}

			#region ComponentData members

			/// <summary>
			/// Get the index of the data column name provided.
			/// </summary>
			/// <param name="name">Name of the data column.</param>
			/// <returns></returns>
			public override int GetColumnIndex(String name)
			{
				int iPos = -1;

				switch (name.ToUpper())
				{
					case "ADDBY" :
						iPos = 0;
						break;
					case "ADDDTTM" :
						iPos = 1;
						break;
					case "LASTLOGIN" :
						iPos = 2;
						break;
					case "LASTLOGOUT" :
						iPos = 3;
						break;
					case "MODBY" :
						iPos = 4;
						break;
					case "MODDTTM" :
						iPos = 5;
						break;
					case "USERKEY" :
						iPos = 6;
						break;
					case "USERNAME" :
						iPos = 7;
						break;
					case "USERSKEY" :
						iPos = 8;
						break;
				}
				return iPos;
			}

			/// <summary>
			/// Deep copy values from one UserBaseData object to another.
			/// </summary>
			/// <param name="from">Data object to copy from.</param>
			/// <param name="to">Data object to copy to.</param>
			protected override void Copy(UserBaseData from, UserBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.LASTLOGIN = from.LASTLOGIN;
				to.LASTLOGOUT = from.LASTLOGOUT;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.USERKEY = from.USERKEY;
				to.USERNAME = from.USERNAME;
				to.USERSKEY = from.USERSKEY;
			}
			#endregion
		}

		private UserBaseData _userBaseData = new UserBaseData();

		#endregion

		#region Schema
		protected static SchemaTable m_SchemaTable = null;

		private static object m_SchemaTableSync = new object();
		#endregion

		#region Foreign Key Relationships


		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result oResult = Result.Success;

			if (!oFKRelationships.ContainsKey("FK_AUDITLICENSEUSER1"))
			{
				CRelation oRelation = new CRelation();
				oRelation.Name = "FK_AUDITLICENSEUSER";
				oRelation.FromProdFamAndTable = "Core.License.Audit.Users";
				oRelation.FromKey = "USERKEY";
				oRelation.ToProdFamAndTable = "Core.AccessControl.ZACCUSR";
				oRelation.ToKey = "USRKEY";
				oRelation.CommonID = "AuditUsers";
				oFKRelationships.Add("FK_AUDITLICENSEUSER1", oRelation);
			}

			return oResult;
		}
		#endregion

		#region Children Information

		#endregion

		#region Instance Properties

		/// <summary>
		/// This AuditUserKey is the primary Key.
		/// Database table: Users
		/// Database column: USERSKEY
		/// Database data type: I
		/// Default value: ""
		/// </summary>
		virtual public int AuditUserKey
		{
			get
			{
				return (_userBaseData.USERSKEY);
			}
			set
			{
				bool hadParentChangeEvent = false;
				bool hadPostPropertyChangedEvent = false;
				if (_userBaseData.USERSKEY != value)
				{
					_userBaseData.SetDirty("USERSKEY");
					hadPostPropertyChangedEvent = true;
					this.IsValid = false;
					this.IsLoaded = false;
					hadParentChangeEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_userBaseData.SetNull("USERSKEY");
					_userBaseData.USERSKEY = NullDefault.IntDefault;
				}
				else
				{
					_userBaseData.SetNotNull("USERSKEY");
					_userBaseData.USERSKEY = value;
				}
				
				if (hadParentChangeEvent)
				{
					NotifyParent();
				}
				
				if (hadPostPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("USERSKEY", _userBaseData.USERSKEY);
				}
			}
		}


		/// <summary>
		/// The audit details of this user.
		/// Database table: Users
		/// Database column: n/a
		/// </summary>
		virtual public IDetailCollection Details
		{
			get
			{
				Result aResult = null;
				IComponent ic;
				aResult = this.GetChild("Welririx.Core.License.Audit.DetailCollection", "Details", out ic);
				if (aResult[0].Code == NewChildCode)
					((IDetailCollectionBase)ic).AuditUser = _userBaseData.USERSKEY;
				return ((IDetailCollection)ic);
			}
		}


		/// <summary>
		/// The date and time a user last logged in.
		/// Database table: Users
		/// Database column: LASTLOGIN
		/// Database data type: T
		/// Default value: ""
		/// </summary>
		virtual public DateTime LastLogin
		{
			get
			{
				if (this.CanAutoLoad("LASTLOGIN"))
				{
					this.LoadByKey();
				}
				return (_userBaseData.LASTLOGIN);
			}
			set
			{
				if (this.CanAutoLoad("LASTLOGIN"))
				{
					this.LoadByKey();
				}
				bool hadPostPropertyChangedEvent = false;
				if (_userBaseData.LASTLOGIN != value)
				{
					_userBaseData.SetDirty("LASTLOGIN");
					hadPostPropertyChangedEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_userBaseData.SetNull("LASTLOGIN");
					_userBaseData.LASTLOGIN = NullDefault.DateTimeDefault;
				}
				else
				{
					_userBaseData.SetNotNull("LASTLOGIN");
					_userBaseData.LASTLOGIN = value;
				}
				
				if (hadPostPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("LASTLOGIN", _userBaseData.LASTLOGIN);
				}
			}
		}


		/// <summary>
		/// The date and the time a user last logged out.
		/// Database table: Users
		/// Database column: LASTLOGOUT
		/// Database data type: T
		/// Default value: ""
		/// </summary>
		virtual public DateTime LastLogout
		{
			get
			{
				if (this.CanAutoLoad("LASTLOGOUT"))
				{
					this.LoadByKey();
				}
				return (_userBaseData.LASTLOGOUT);
			}
			set
			{
				if (this.CanAutoLoad("LASTLOGOUT"))
				{
					this.LoadByKey();
				}
				bool hadPostPropertyChangedEvent = false;
				if (_userBaseData.LASTLOGOUT != value)
				{
					_userBaseData.SetDirty("LASTLOGOUT");
					hadPostPropertyChangedEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_userBaseData.SetNull("LASTLOGOUT");
					_userBaseData.LASTLOGOUT = NullDefault.DateTimeDefault;
				}
				else
				{
					_userBaseData.SetNotNull("LASTLOGOUT");
					_userBaseData.LASTLOGOUT = value;
				}
				
				if (hadPostPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("LASTLOGOUT", _userBaseData.LASTLOGOUT);
				}
			}
		}


		/// <summary>
		/// The link between Users and USRKEY table.
		/// Database table: Users
		/// Database column: USERKEY
		/// Database data type: I
		/// Required
		/// Default value: 1
		/// </summary>
		virtual public IAccessUser User
		{
			get
			{
				if (this.CanAutoLoad("USERKEY"))
				{
					this.LoadByKey();
				}
				Result aResult = null;
				IComponent ic = null;
				if (_userBaseData.USERKEY == NullDefault.IntDefault)
				{
					_userBaseData.USERKEY = 1;
					_userBaseData.SetNotNull("USERKEY");//If it's the Null rec, this is needed for the first time through
				}
				aResult = this.GetChild("Welririx.Core.AccessControl.AccessUser", "User", ref ic, true);
				if (aResult[0].Code == NewChildCode)
					((Welririx.Core.AccessControl.IAccessUserBase)ic).UserKey = _userBaseData.USERKEY;
				else if (ic != null)
				{
					_userBaseData.USERKEY = ((Welririx.Core.AccessControl.IAccessUserBase)ic).UserKey;
					InternalOnPropertyChanged("USERKEY", _userBaseData.USERKEY);
				}
				return ((IAccessUser)ic);
			}
			set
			{
				if (this.CanAutoLoad("USERKEY"))
				{
					this.LoadByKey();
				}
				bool hadPostPropertyChangedEvent = false;
				if ((value == null && _userBaseData.USERKEY != NullDefault.IntDefault) || (value != null && _userBaseData.USERKEY != value.UserKey))
				{
					_userBaseData.SetDirty("USERKEY");
					hadPostPropertyChangedEvent = true;
					this.IsValid = false;
					//If you don't like this behaviour - use the RemoveChild method before setting the new child using this property
					if (IsEmptyValue(value))
					{
						AuditUserKey = NullDefault.IntDefault;
					}
				}
				if (value != null && value.UserKey != 0)
				{
					this.SetChild("Welririx.Core.AccessControl.AccessUser", "User", value);
					_userBaseData.USERKEY = value.UserKey;
				}
				else
				{
					this.RemoveChild("Welririx.Core.AccessControl.AccessUser", "User");
					_userBaseData.USERKEY = 1;
				}
				_userBaseData.SetNotNull("USERKEY");//If it's the Null rec, this is needed for the first time through
				if (hadPostPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("USERKEY", _userBaseData.USERKEY);
				}
			}
		}


		/// <summary>
		/// The name of Users.
		/// Database table: Users
		/// Database column: USERNAME
		/// Database data type: V
		/// Default value: ""
		/// </summary>
		virtual public String UserName
		{
			get
			{
				if (this.CanAutoLoad("USERNAME"))
				{
					this.LoadByKey();
				}
				return (_userBaseData.USERNAME);
			}
			set
			{
				if (this.CanAutoLoad("USERNAME"))
				{
					this.LoadByKey();
				}
				bool hadPostPropertyChangedEvent = false;
				if (_userBaseData.USERNAME != value)
				{
					_userBaseData.SetDirty("USERNAME");
					hadPostPropertyChangedEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_userBaseData.SetNull("USERNAME");
					_userBaseData.USERNAME = NullDefault.StringDefault;
				}
				else
				{
					_userBaseData.SetNotNull("USERNAME");
					_userBaseData.USERNAME = value;
				}
				
				if (hadPostPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("USERNAME", _userBaseData.USERNAME);
				}
			}
		}
		#endregion

		/// <summary>
		/// Get the component schema.
		/// </summary>
		/// <param name="oTable">Schema Table returned.</param>
		/// <returns></returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result oResult = Result.Success;

			if (m_SchemaTable == null)
			{
				lock(m_SchemaTableSync)
                {
                    if (m_SchemaTable == null)
                    {
                        oTable = new SchemaTable();
                        oTable.Name = "Users";
                        oTable.Owner = "Core_License_Audit";
                        oTable.CommonID = "User";
                        oTable.ProductFamily = "Core.License.Audit";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.License.Audit.User";
                        oTable.TableType = TableType.UserTable;
                    
                        #region SchemaColumns												
                        SchemaColumn oColumn1;
                    
                    oColumn1 = new SchemaColumn();
                        oColumn1.Name = "ADDBY";
                        oColumn1.CommonID = "AddedBy";
                        oColumn1.DataType = "V";
                        oColumn1.ParentObject = oTable;
                        oColumn1.Length = 30;
                        oColumn1.UseSearchOrder = 0;
                        oColumn1.ShowSearchOrder = 0;
                        oColumn1.DefaultValue = "";
                        oColumn1.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("ADDBY",oColumn1);
                        
                        SchemaColumn oColumn2;
                    
                    oColumn2 = new SchemaColumn();
                        oColumn2.Name = "ADDDTTM";
                        oColumn2.CommonID = "AddedDateTime";
                        oColumn2.DataType = "T";
                        oColumn2.ParentObject = oTable;
                        oColumn2.Length = 0;
                        oColumn2.UseSearchOrder = 0;
                        oColumn2.ShowSearchOrder = 0;
                        oColumn2.DefaultValue = "GETDATE()";
                        oColumn2.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("ADDDTTM",oColumn2);
                        
                        SchemaColumn oColumn3;
                    
                    oColumn3 = new SchemaColumn();
                        oColumn3.Name = "USERSKEY";
                        oColumn3.CommonID = "AuditUserKey";
                        oColumn3.DataType = "I";
                        oColumn3.ParentObject = oTable;
                        oColumn3.Length = 0;
                        oColumn3.UseSearchOrder = 0;
                        oColumn3.ShowSearchOrder = 0;
                        oColumn3.DefaultValue = "";
                        oColumn3.HasCheckConstraint = false;
                        oColumn3.Key = "PRIMARY";
                            oColumn3.RefTable = "ZEQ_Users";
                        oTable.PrimaryKeyColl.Add("USERSKEY");
                        
                        oTable.Columns.Add("USERSKEY",oColumn3);
                        
                        SchemaColumn oColumn4;
                    
                    oColumn4 = new SchemaColumn();
                        oColumn4.Name = "LASTLOGIN";
                        oColumn4.CommonID = "LastLogin";
                        oColumn4.DataType = "T";
                        oColumn4.ParentObject = oTable;
                        oColumn4.Length = 0;
                        oColumn4.UseSearchOrder = 0;
                        oColumn4.ShowSearchOrder = 0;
                        oColumn4.DefaultValue = "";
                        oColumn4.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("LASTLOGIN",oColumn4);
                        
                        SchemaColumn oColumn5;
                    
                    oColumn5 = new SchemaColumn();
                        oColumn5.Name = "LASTLOGOUT";
                        oColumn5.CommonID = "LastLogout";
                        oColumn5.DataType = "T";
                        oColumn5.ParentObject = oTable;
                        oColumn5.Length = 0;
                        oColumn5.UseSearchOrder = 0;
                        oColumn5.ShowSearchOrder = 0;
                        oColumn5.DefaultValue = "";
                        oColumn5.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("LASTLOGOUT",oColumn5);
                        
                        SchemaColumn oColumn6;
                    
                    oColumn6 = new SchemaColumn();
                        oColumn6.Name = "MODBY";
                        oColumn6.CommonID = "LastModifiedBy";
                        oColumn6.DataType = "V";
                        oColumn6.ParentObject = oTable;
                        oColumn6.Length = 30;
                        oColumn6.UseSearchOrder = 0;
                        oColumn6.ShowSearchOrder = 0;
                        oColumn6.DefaultValue = "";
                        oColumn6.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("MODBY",oColumn6);
                        
                        SchemaColumn oColumn7;
                    
                    oColumn7 = new SchemaColumn();
                        oColumn7.Name = "MODDTTM";
                        oColumn7.CommonID = "LastModifiedDateTime";
                        oColumn7.DataType = "T";
                        oColumn7.ParentObject = oTable;
                        oColumn7.Length = 0;
                        oColumn7.UseSearchOrder = 0;
                        oColumn7.ShowSearchOrder = 0;
                        oColumn7.DefaultValue = "";
                        oColumn7.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("MODDTTM",oColumn7);
                        
                        SchemaColumn oColumn8;
                    
                    oColumn8 = new SchemaColumn();
                        oColumn8.Name = "USERKEY";
                        oColumn8.CommonID = "User";
                        oColumn8.DataType = "I";
                        oColumn8.ParentObject = oTable;
                        oColumn8.Length = 0;
                        oColumn8.UseSearchOrder = 0;
                        oColumn8.ShowSearchOrder = 0;
                        oColumn8.DefaultValue = "1";
                        oColumn8.HasCheckConstraint = false;
                        oColumn8.FKey = "Core.AccessControl.ZACCUSR";
                            oColumn8.FKeyAsCommonID = "Core.AccessControl.AccessUser";
                            oColumn8.FKeyColName = "USRKEY";
                        oColumn8.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("User");
                        
                        oTable.Columns.Add("USERKEY",oColumn8);
                        
                        SchemaColumn oColumn9;
                    
                    oColumn9 = new SchemaColumn();
                        oColumn9.Name = "USERNAME";
                        oColumn9.CommonID = "UserName";
                        oColumn9.DataType = "V";
                        oColumn9.ParentObject = oTable;
                        oColumn9.Length = 20;
                        oColumn9.UseSearchOrder = 0;
                        oColumn9.ShowSearchOrder = 0;
                        oColumn9.DefaultValue = "";
                        oColumn9.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("USERNAME",oColumn9);
                        
                        #endregion
                        
                        m_SchemaTable = oTable;
                    }// m_SchemaTable == null
                }// lock
            }
            oTable = m_SchemaTable;

			return (oResult);
		}


		/// <summary>
		/// Gets the table name for a specified child collection.
		/// Name of the child collection to get.
		/// Returns the table that owns the child collection by the specified name.
		/// </summary>
		/// <param name="sFKCommonID">Common id of the child collection to get.</param>
		/// <returns>The owning table of the collection specified.</returns>
		public static String GetTableNameOfChildCollection(String sFKCommonID)
		{
			if (sFKCommonID.CompareTo("Details") == 0)
				return "Core.License.Audit.Detail";
			return null;
		}

		/// <summary>
		/// Append Parent classes for the schema
		/// </summary>
		/// <param name="oTable">Generated mdo table</param>
		/// <returns>Result object</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result oResult = Result.Success;
			oTable = null;
			oResult = UserBase.GetSchemaTable(out oTable);
			if (oResult.IsSuccess)
			{
				oResult = AppendParentClassColumnsToSchema(ref oTable);
			}
			return oResult;
		}

		#region Foreign Key Check Functions



		#endregion

		#region Base Class Overrides


		protected override Result CheckAllRequired()
		{
			Result oResult = Result.Success;
			Result oResult1 = Result.Success;

			oResult = base.CheckAllRequired();

			if (this.IsNull("USERSKEY") && this.ComponentStatus != ComponentProcessStatus.Cloning)
			{
				//ERROR (4085002) Required: Field '{0}' must have a value.
				oResult = oResult.Add(new Result(4085002, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", new String [] {"AuditUserKey", "User"})));
			}

			if (null != this.User)
			{
				oResult1 = User.CheckRequiredIDs();
			}


			if (this.User == null || this.User.IsNullRec || this.IsNull("USERKEY") || !oResult1.IsSuccess)
			{
				oResult = oResult.Add(oResult1);
				//ERROR (4085000) Required: This component must contain a value or child component for '{0}'.
				oResult = oResult.Add(new Result(4085000, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", new String [] {"User", "User"})));
			}
			return oResult;
		}


		protected override Result CheckChildrenInDatabase()
		{
			Result oResult = Result.Success;
			Result oResult1 = Result.Success;

			oResult = base.CheckChildrenInDatabase();

			if ( null != this.User )
			{
				oResult1 = this.User.CheckInDatabase();
				if ( !oResult1.IsSuccess )
				{
					//ERROR (4085001) This component must reference a valid '{0}' record.
					oResult = oResult.Add(new Result(4085001, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", new String [] {"User"})));
					oResult = oResult.Add(oResult1);
				}
				else if (IsDirty("USERKEY") && !this.User.IsEffective && ((IReadOnlyComponent)this.User).IsLoaded)
				{
					//ERROR (2029) The '{0}' record is not effective.
					oResult = oResult.Add(new Result((int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", new String [] {"User"})));
				}
				else
				{
					this.User = this.User;	// Notify ChildCollection of its parent.
				}
			}
			return (oResult);
		}

		public override object GetDataValue(String name)
		{
			Object value = null;
			switch (name.ToUpper())
			{
				case "ADDBY" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.ADDBY;
					break;
				case "ADDDTTM" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.ADDDTTM;
					break;
				case "LASTLOGIN" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.LASTLOGIN;
					break;
				case "LASTLOGOUT" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.LASTLOGOUT;
					break;
				case "MODBY" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.MODBY;
					break;
				case "MODDTTM" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.MODDTTM;
					break;
				case "USERKEY" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.USERKEY;
					break;
				case "USERNAME" :
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					value = _userBaseData.USERNAME;
					break;
				case "USERSKEY" :
					value = _userBaseData.USERSKEY;
					break;
				default:
					value = base.GetDataValue(name);
					break;
			}
			return (value);
		}

		public override Result SetDataValue(String name, Object value)
		{
			Result oResult = Result.Success;
			
			switch (name.ToUpper())
			{
				case "ADDBY" :
					if (this.CanAutoLoad("ADDBY"))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != _userBaseData.ADDBY)
						{
							_userBaseData.SetDirty("ADDBY");
							_userBaseData.ADDBY = (System.String)value;
							InternalOnPropertyChanged("ADDBY", _userBaseData.ADDBY);
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("ADDBY");
						}
						else
						{
							_userBaseData.SetNotNull("ADDBY");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)}));
					}
					break;
				case "ADDDTTM" :
					if (this.CanAutoLoad("ADDDTTM"))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if ((System.DateTime)value != _userBaseData.ADDDTTM)
						{
							_userBaseData.SetDirty("ADDDTTM");
							_userBaseData.ADDDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _userBaseData.ADDDTTM);
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_userBaseData.SetNotNull("ADDDTTM");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)}));
					}
					break;
				case "LASTLOGIN" :
					if (this.CanAutoLoad("LASTLOGIN"))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if (((System.DateTime)value) != _userBaseData.LASTLOGIN)
						{
							_userBaseData.SetDirty("LASTLOGIN");
							_userBaseData.LASTLOGIN = (System.DateTime)value;
							InternalOnPropertyChanged("LASTLOGIN", _userBaseData.LASTLOGIN);
						}
							
						//Date Objects should be Nulled only... NOT Saved as NullDefault
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("LASTLOGIN");
						}
						else
						{
							_userBaseData.SetNotNull("LASTLOGIN");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)}));
					}
					break;
				case "LASTLOGOUT" :
					if (this.CanAutoLoad("LASTLOGOUT"))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if (((System.DateTime)value) != _userBaseData.LASTLOGOUT)
						{
							_userBaseData.SetDirty("LASTLOGOUT");
							_userBaseData.LASTLOGOUT = (System.DateTime)value;
							InternalOnPropertyChanged("LASTLOGOUT", _userBaseData.LASTLOGOUT);
						}
							
						//Date Objects should be Nulled only... NOT Saved as NullDefault
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("LASTLOGOUT");
						}
						else
						{
							_userBaseData.SetNotNull("LASTLOGOUT");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)}));
					}
					break;
				case "MODBY" :
					if (this.CanAutoLoad("MODBY"))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != _userBaseData.MODBY)
						{
							_userBaseData.SetDirty("MODBY");
							_userBaseData.MODBY = (System.String)value;
							InternalOnPropertyChanged("MODBY", _userBaseData.MODBY);
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("MODBY");
						}
						else
						{
							_userBaseData.SetNotNull("MODBY");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)}));
					}
					break;
				case "MODDTTM" :
					if (this.CanAutoLoad("MODDTTM"))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if (((System.DateTime)value) != _userBaseData.MODDTTM)
						{
							_userBaseData.SetDirty("MODDTTM");
							_userBaseData.MODDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _userBaseData.MODDTTM);
						}
							
						//Date Objects should be Nulled only... NOT Saved as NullDefault
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("MODDTTM");
						}
						else
						{
							_userBaseData.SetNotNull("MODDTTM");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)}));
					}
					break;
				case "USERKEY" :
					if (this.CanAutoLoad("USERKEY"))
					{
						this.LoadByKey();
					}
					if (value is System.Int32)
					{
						if ((System.Int32)value != _userBaseData.USERKEY)
						{
							_userBaseData.SetDirty("USERKEY");
							this.IsValid = false;
							_userBaseData.USERKEY = (System.Int32)value;
							InternalOnPropertyChanged("USERKEY", _userBaseData.USERKEY);
							//If you don't like this behaviour - use the RemoveChild method before setting the new child using this property
							if (IsEmptyValue(value))
							{
								SetDataValue("USERSKEY", NullDefault.IntDefault);
							}
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("USERKEY");
						}
						else
						{
							_userBaseData.SetNotNull("USERKEY");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.Int32", System.Convert.ToString(value)}));
					}
					break;
				case "USERNAME" :
					if (this.CanAutoLoad("USERNAME"))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != _userBaseData.USERNAME)
						{
							_userBaseData.SetDirty("USERNAME");
							_userBaseData.USERNAME = (System.String)value;
							InternalOnPropertyChanged("USERNAME", _userBaseData.USERNAME);
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("USERNAME");
						}
						else
						{
							_userBaseData.SetNotNull("USERNAME");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)}));
					}
					break;
				case "USERSKEY" :
					if (value is System.Int32)
					{
						if ((System.Int32)value != _userBaseData.USERSKEY)
						{
							_userBaseData.SetDirty("USERSKEY");
							this.IsValid = false;
							this.IsLoaded = false;
							_userBaseData.USERSKEY = (System.Int32)value;
							NotifyParent();
							InternalOnPropertyChanged("USERSKEY", _userBaseData.USERSKEY);
						}
							
						if (IsEmptyValue(value))
						{
							_userBaseData.SetNull("USERSKEY");
						}
						else
						{
							_userBaseData.SetNotNull("USERSKEY");
						}
						
					}
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.Int32", System.Convert.ToString(value)}));
					}
					break;
				default:
					oResult = base.SetDataValue(name, value);
					break;
			}
			return (oResult);
		}
		#region UnderlyingDataStore override

		[ClientVisibility(ClientVisibility.VisibilityLevel.None)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _userBaseData; }
		}
		#endregion
		#region SystemLicense override

		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		#endregion

		public override void SetDefaultValues()
		{
			_userBaseData.ADDBY = NullDefault.StringDefault;
			_userBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_userBaseData.LASTLOGIN = NullDefault.DateTimeDefault;
			_userBaseData.LASTLOGOUT = NullDefault.DateTimeDefault;
			_userBaseData.MODBY = NullDefault.StringDefault;
			_userBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_userBaseData.USERKEY = NullDefault.IntDefault;
			_userBaseData.USERNAME = NullDefault.StringDefault;
			_userBaseData.USERSKEY = NullDefault.IntDefault;
			base.SetDefaultValues();
		}

		#endregion
    }
}
