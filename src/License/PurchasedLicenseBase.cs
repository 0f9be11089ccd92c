using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Security;
using System.CodeDom.Compiler;

using Welririx;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

namespace Welririx.Core.License
{
	///<summary>
	///	The PurchasedLicense component.
	///</summary>
	[Serializable()]
	[GeneratedCode("Northwind Tools - Northwind Municipal Rev 8.4.0.0", "8.4.0.0")]
	public abstract class PurchasedLicenseBase : Component, IPurchasedLicenseBase
	{
		

		#region Member Variables
		[GeneratedCode("Northwind Tools - Northwind Municipal Rev 8.4.0.0", "8.4.0.0")]
		[Serializable()]
		public class PurchasedLicenseBaseData : ComponentData<PurchasedLicenseBaseData>
		{
			public string	ADDBY;
			public DateTime	ADDDTTM;
			public string	LICENSECONTENT;
			public int	LICENSEKEY;
			public string	LICENSENAME;
			public string	LICENSETYPE;
			public string	MODBY;
			public DateTime	MODDTTM;

			public PurchasedLicenseBaseData() : base(8)
			{
			}

			public override int GetColumnIndex(string name)
			{
				int ind = -1;
				switch (name.ToUpper())
				{
					case "ADDBY":
						ind = (int)ePurchasedLicenseColumns.ADDBY;
						break;
					case "ADDDTTM":
						ind = (int)ePurchasedLicenseColumns.ADDDTTM;
						break;
					case "LICENSECONTENT":
						ind = (int)ePurchasedLicenseColumns.LICENSECONTENT;
						break;
					case "LICENSEKEY":
						ind = (int)ePurchasedLicenseColumns.LICENSEKEY;
						break;
					case "LICENSENAME":
						ind = (int)ePurchasedLicenseColumns.LICENSENAME;
						break;
					case "LICENSETYPE":
						ind = (int)ePurchasedLicenseColumns.LICENSETYPE;
						break;
					case "MODBY":
						ind = (int)ePurchasedLicenseColumns.MODBY;
						break;
					case "MODDTTM":
						ind = (int)ePurchasedLicenseColumns.MODDTTM;
						break;
				}
				return ind;
			}

			protected override void Copy(PurchasedLicenseBaseData from, PurchasedLicenseBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.LICENSECONTENT = from.LICENSECONTENT;
				to.LICENSEKEY = from.LICENSEKEY;
				to.LICENSENAME = from.LICENSENAME;
				to.LICENSETYPE = from.LICENSETYPE;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
			}
		}

        private PurchasedLicenseBaseData _purchasedLicenseBaseData = new PurchasedLicenseBaseData();

		/// <summary>The schema table</summary>
		protected static SchemaTable m_SchemaTable;

        /// <summary>Shared instance of object used to sync code blocks</summary>
        private static object m_SchemaTableSync = new object();
		#endregion

		#region Constructors

		public PurchasedLicenseBase() : base()
		{
			m_sTableName = "LICENSE";
			KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "LICENSENAME"));
			IDColumns.Add(new DBRef(m_sTableName, "LICENSETYPE"));

			SetDefaultValues();
		}
		#endregion

		#region Deserialization Constructor

		public PurchasedLicenseBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "LICENSE";
			KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "LICENSENAME"));
			IDColumns.Add(new DBRef(m_sTableName, "LICENSETYPE"));

			SetDefaultValues();
		}
		#endregion // End of Constructors

		#region Component Properties

		///<summary>
		///The LicenseContent property.
		///</summary>
		public virtual string LicenseContent
		{
			get
			{
				if (CanAutoLoad("LICENSECONTENT")) LoadByKey();
				return _purchasedLicenseBaseData.LICENSECONTENT;
			}

			set
			{
				if (CanAutoLoad("LICENSECONTENT")) LoadByKey();
				bool notifyChange = false;

				if (_purchasedLicenseBaseData.LICENSECONTENT != value)
				{
					_purchasedLicenseBaseData.SetDirty("LICENSECONTENT");
					notifyChange = true;
				}

				if (IsEmptyValue(value))
				{
					_purchasedLicenseBaseData.SetNull("LICENSECONTENT");
					_purchasedLicenseBaseData.LICENSECONTENT = NullDefault.StringDefault;
				}
				else
				{
					_purchasedLicenseBaseData.SetNotNull("LICENSECONTENT");
					_purchasedLicenseBaseData.LICENSECONTENT = value;
				}
				if (notifyChange) InternalOnPropertyChanged("LICENSECONTENT", _purchasedLicenseBaseData.LICENSECONTENT);
			}
		}

		///<summary>
		///The LicenseKey property.
		///</summary>
		public virtual int LicenseKey
		{
			get
			{
				return _purchasedLicenseBaseData.LICENSEKEY;
			}

			set
			{
				bool notifyParent = false;
				bool notifyChange = false;

				if (_purchasedLicenseBaseData.LICENSEKEY != value)
				{
					_purchasedLicenseBaseData.SetDirty("LICENSEKEY");
					notifyChange = true;
					IsValid = false;
					IsLoaded = false;
					notifyParent = true;
				}

				if (IsEmptyValue(value))
				{
					_purchasedLicenseBaseData.SetNull("LICENSEKEY");
					_purchasedLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
				}
				else
				{
					_purchasedLicenseBaseData.SetNotNull("LICENSEKEY");
					_purchasedLicenseBaseData.LICENSEKEY = value;
				}
				if (notifyParent) NotifyParent();
				if (notifyChange) InternalOnPropertyChanged("LICENSEKEY", _purchasedLicenseBaseData.LICENSEKEY);
			}
		}

		///<summary>
		///The LicenseName property.
		///</summary>
		public virtual string LicenseName
		{
			get
			{
				if (CanAutoLoad("LICENSENAME")) LoadByKey();
				return _purchasedLicenseBaseData.LICENSENAME;
			}

			set
			{
				if (CanAutoLoad("LICENSENAME")) LoadByKey();
				bool notifyChange = false;

				if (_purchasedLicenseBaseData.LICENSENAME != value)
				{
					_purchasedLicenseBaseData.SetDirty("LICENSENAME");
					notifyChange = true;
					IsValid = false;
					if (IsEmptyValue(value))
					{
						LicenseKey = NullDefault.IntDefault;
					}
				}

				if (IsEmptyValue(value))
				{
					_purchasedLicenseBaseData.SetNull("LICENSENAME");
					_purchasedLicenseBaseData.LICENSENAME = NullDefault.StringDefault;
				}
				else
				{
					_purchasedLicenseBaseData.SetNotNull("LICENSENAME");
					_purchasedLicenseBaseData.LICENSENAME = value;
				}
				if (notifyChange) InternalOnPropertyChanged("LICENSENAME", _purchasedLicenseBaseData.LICENSENAME);
			}
		}
		///<summary>
		///The LicenseType property.
		///</summary>
		public virtual string LicenseType
		{
			get
			{
				if (CanAutoLoad("LICENSETYPE")) LoadByKey();
				return _purchasedLicenseBaseData.LICENSETYPE;
			}

			set
			{
				if (CanAutoLoad("LICENSETYPE")) LoadByKey();
				bool notifyChange = false;

				if (_purchasedLicenseBaseData.LICENSETYPE != value)
				{
					_purchasedLicenseBaseData.SetDirty("LICENSETYPE");
					notifyChange = true;
					IsValid = false;
					if (IsEmptyValue(value))
					{
						LicenseKey = NullDefault.IntDefault;
					}
				}

				if (IsEmptyValue(value))
				{
					_purchasedLicenseBaseData.SetNull("LICENSETYPE");
					_purchasedLicenseBaseData.LICENSETYPE = NullDefault.StringDefault;
				}
				else
				{
					_purchasedLicenseBaseData.SetNotNull("LICENSETYPE");
					_purchasedLicenseBaseData.LICENSETYPE = value;
				}
				if (notifyChange) InternalOnPropertyChanged("LICENSETYPE", _purchasedLicenseBaseData.LICENSETYPE);
			}
		}

		#endregion // End Of Component Properties

		#region Child Methods

		///<summary>
		///The ServerLicenseFK1 collection.
		///</summary>
		public virtual IServerLicenseCollection	ServerLicenseFK1
		{
			get
			{
				IComponent newChild;
				Result result = GetChild("Welririx.Core.License.ServerLicenseCollection", "ServerLicenseFK1", out newChild);
				if (result[0].Code == NewChildCode)
				{
					((IServerLicenseCollectionBase)newChild).LicenseKey = _purchasedLicenseBaseData.LICENSEKEY;
				}
				return (IServerLicenseCollection)newChild;
			}
		}

		///<summary>
		///The UserLicenseFK1 collection.
		///</summary>
		public virtual IUserLicenseCollection	UserLicenseFK1
		{
			get
			{
				IComponent newChild;
				Result result = GetChild("Welririx.Core.License.UserLicenseCollection", "UserLicenseFK1", out newChild);
				if (result[0].Code == NewChildCode)
				{
					((IUserLicenseCollectionBase)newChild).License = _purchasedLicenseBaseData.LICENSEKEY;
				}
				return (IUserLicenseCollection)newChild;
			}
		}

		#endregion // End Child Methods

		#region Misc. Component Methods

		///<summary>The associated License</summary>
		public override string SystemLicense																		 
		{
			get
			{
				return "";
			}
		}

		///<summary>
		///Gives access to the underlying data store from the object model.
		///<para><strong>Note: </strong> This is an advanced developer property, not intended for general consumption.</para>
		///</summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.GeneratedClient)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _purchasedLicenseBaseData;
			}
		}

		///<summary>Checks if all required fields are set for a successful save.</summary>
		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;

			result = base.CheckAllRequired();

			if(IsNull("LICENSECONTENT"))
			{
				result = result.Add(new Result(Errors.ErrRequiredValue, ResultSeverity.EndUserError, 
					LoadLocalString("Component_ErrorRequired", "LicenseContent", "PurchasedLicense")));
			}
			if(IsNull("LICENSEKEY") && ComponentStatus != ComponentProcessStatus.Deleted)
			{
				result = result.Add(new Result(Errors.ErrRequiredValue + 1, ResultSeverity.EndUserError, 
					LoadLocalString("Component_ErrorRequired", "LicenseKey", "PurchasedLicense")));
			}
			if(IsNull("LICENSENAME"))
			{
				result = result.Add(new Result(Errors.ErrRequiredValue + 2, ResultSeverity.EndUserError, 
					LoadLocalString("Component_ErrorRequired", "LicenseName", "PurchasedLicense")));
			}
			if(IsNull("LICENSETYPE"))
			{
				result = result.Add(new Result(Errors.ErrRequiredValue + 3, ResultSeverity.EndUserError, 
					LoadLocalString("Component_ErrorRequired", "LicenseType", "PurchasedLicense")));
			}
			return result;
		}

		protected override Result CheckChildrenInDatabase()
		{
			Result result = Result.Success;

			result = base.CheckChildrenInDatabase();
			return result;
		}

		#region Data Getter

		public override object GetDataValue(string name)
		{
			object returnValue = null;
			switch (name.ToUpper())
			{
				case "ADDBY":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.ADDBY;
					break;
				}
				case "ADDDTTM":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.ADDDTTM;
					break;
				}
				case "LICENSECONTENT":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.LICENSECONTENT;
					break;
				}
				case "LICENSEKEY":
				{
					returnValue = _purchasedLicenseBaseData.LICENSEKEY;
					break;
				}
				case "LICENSENAME":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.LICENSENAME;
					break;
				}
				case "LICENSETYPE":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.LICENSETYPE;
					break;
				}
				case "MODBY":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.MODBY;
					break;
				}
				case "MODDTTM":
				{
					if (CanAutoLoad(name)) LoadByKey();
					returnValue = _purchasedLicenseBaseData.MODDTTM;
					break;
				}
				default:
				{
					returnValue = base.GetDataValue(name);
					break;
				}
			}
			return returnValue;
		}
		#endregion
		
		///<summary>Get a list of all the foreign keys in Welririx.Core.License.PurchasedLicense.</summary>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result result = Result.Success;

			return result;
		}

		public new static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;

			if (m_SchemaTable == null) 
			{
				lock (m_SchemaTableSync) 
				{
					if (m_SchemaTable == null) 
					{ 
						oTable = new SchemaTable();
						oTable.Name="LICENSE";
						oTable.Owner="Core_License";
						oTable.CommonID="PurchasedLicense";
						oTable.ProductFamily="Core.License";
						oTable.HasNullRec = false;
						oTable.Moniker = "Welririx.Core.License.PurchasedLicense";
						oTable.TableType = TableType.Table;
						SchemaColumn colADDBY = new SchemaColumn();
						colADDBY.Name="ADDBY";
						colADDBY.CommonID="AddedBy";
						colADDBY.DataType="V";
						colADDBY.ParentObject=oTable;
						colADDBY.Length=30;
						colADDBY.UseSearchOrder=0;
						colADDBY.ShowSearchOrder=0;
						colADDBY.DefaultValue="";
						colADDBY.HasCheckConstraint=false;
						oTable.Columns.Add("ADDBY", colADDBY);

						SchemaColumn colADDDTTM = new SchemaColumn();
						colADDDTTM.Name="ADDDTTM";
						colADDDTTM.CommonID="AddedDateTime";
						colADDDTTM.DataType="T";
						colADDDTTM.ParentObject=oTable;
						colADDDTTM.Length=0;
						colADDDTTM.UseSearchOrder=0;
						colADDDTTM.ShowSearchOrder=0;
						colADDDTTM.DefaultValue="GETDATE()";
						colADDDTTM.HasCheckConstraint=false;
						oTable.Columns.Add("ADDDTTM", colADDDTTM);

						SchemaColumn colMODBY = new SchemaColumn();
						colMODBY.Name="MODBY";
						colMODBY.CommonID="LastModifiedBy";
						colMODBY.DataType="V";
						colMODBY.ParentObject=oTable;
						colMODBY.Length=30;
						colMODBY.UseSearchOrder=0;
						colMODBY.ShowSearchOrder=0;
						colMODBY.DefaultValue="";
						colMODBY.HasCheckConstraint=false;
						oTable.Columns.Add("MODBY", colMODBY);

						SchemaColumn colMODDTTM = new SchemaColumn();
						colMODDTTM.Name="MODDTTM";
						colMODDTTM.CommonID="LastModifiedDateTime";
						colMODDTTM.DataType="T";
						colMODDTTM.ParentObject=oTable;
						colMODDTTM.Length=0;
						colMODDTTM.UseSearchOrder=0;
						colMODDTTM.ShowSearchOrder=0;
						colMODDTTM.DefaultValue="";
						colMODDTTM.HasCheckConstraint=false;
						oTable.Columns.Add("MODDTTM", colMODDTTM);

						SchemaColumn colLICENSECONTENT = new SchemaColumn();
						colLICENSECONTENT.Name="LICENSECONTENT";
						colLICENSECONTENT.CommonID="LicenseContent";
						colLICENSECONTENT.DataType="V";
						colLICENSECONTENT.ParentObject=oTable;
						colLICENSECONTENT.Length=500;
						colLICENSECONTENT.UseSearchOrder=0;
						colLICENSECONTENT.ShowSearchOrder=0;
						colLICENSECONTENT.DefaultValue="";
						colLICENSECONTENT.HasCheckConstraint=false;
						oTable.Columns.Add("LICENSECONTENT", colLICENSECONTENT);

						SchemaColumn colLICENSEKEY = new SchemaColumn();
						colLICENSEKEY.Name="LICENSEKEY";
						colLICENSEKEY.CommonID="LicenseKey";
						colLICENSEKEY.DataType="I";
						colLICENSEKEY.ParentObject=oTable;
						colLICENSEKEY.Length=0;
						colLICENSEKEY.UseSearchOrder=0;
						colLICENSEKEY.ShowSearchOrder=0;
						colLICENSEKEY.DefaultValue="";
						colLICENSEKEY.HasCheckConstraint=false;
						colLICENSEKEY.Key = "PRIMARY";
						colLICENSEKEY.RefTable = "ZEQ_LICENSE";
						oTable.PrimaryKeyColl.Add("LICENSEKEY");
						oTable.Columns.Add("LICENSEKEY", colLICENSEKEY);

						SchemaColumn colLICENSENAME = new SchemaColumn();
						colLICENSENAME.Name="LICENSENAME";
						colLICENSENAME.CommonID="LicenseName";
						colLICENSENAME.DataType="V";
						colLICENSENAME.ParentObject=oTable;
						colLICENSENAME.Length=50;
						colLICENSENAME.UseSearchOrder=0;
						colLICENSENAME.ShowSearchOrder=0;
						colLICENSENAME.DefaultValue="";
						colLICENSENAME.HasCheckConstraint=false;
						colLICENSENAME.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("LicenseName");
						oTable.Columns.Add("LICENSENAME", colLICENSENAME);

						SchemaColumn colLICENSETYPE = new SchemaColumn();
						colLICENSETYPE.Name="LICENSETYPE";
						colLICENSETYPE.CommonID="LicenseType";
						colLICENSETYPE.DataType="V";
						colLICENSETYPE.ParentObject=oTable;
						colLICENSETYPE.Length=6;
						colLICENSETYPE.UseSearchOrder=0;
						colLICENSETYPE.ShowSearchOrder=0;
						colLICENSETYPE.DefaultValue="";
						colLICENSETYPE.HasCheckConstraint=false;
						colLICENSETYPE.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("LicenseType");
						oTable.Columns.Add("LICENSETYPE", colLICENSETYPE);

						m_SchemaTable = oTable;
					} 
				} 
			} 
			oTable = m_SchemaTable;
			return result;

		}

		///<summary>Get the table name of the child collections.</summary>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{

			if(sFKCommonID.CompareTo("ServerLicenseFK1") == 0)
				return "Core.License.ServerLicense";

			if(sFKCommonID.CompareTo("UserLicenseFK1") == 0)
				return "Core.License.UserLicense";

			return null;
		}

		#region Schema Table Function

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			oTable = null; 

			result = GetSchemaTable(out oTable);
			if(result.IsSuccess)
			{
				result = AppendParentClassColumnsToSchema(ref oTable);
			}
			return(result);
		}
		#endregion 

		#region Data Setter

		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch (name.ToUpper())
			{
				case "ADDBY" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is string)
					{
						if ((string)value != _purchasedLicenseBaseData.ADDBY)
						{
							_purchasedLicenseBaseData.SetDirty("ADDBY");
							_purchasedLicenseBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _purchasedLicenseBaseData.ADDBY);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("ADDBY");
						else
							_purchasedLicenseBaseData.SetNotNull("ADDBY");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				}
				case "ADDDTTM" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is DateTime)
					{
						if ((DateTime)value != _purchasedLicenseBaseData.ADDDTTM)
						{
							_purchasedLicenseBaseData.SetDirty("ADDDTTM");
							_purchasedLicenseBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _purchasedLicenseBaseData.ADDDTTM);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("ADDDTTM");
						else
							_purchasedLicenseBaseData.SetNotNull("ADDDTTM");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				}
				case "LICENSECONTENT" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is string)
					{
						if ((string)value != _purchasedLicenseBaseData.LICENSECONTENT)
						{
							_purchasedLicenseBaseData.SetDirty("LICENSECONTENT");
							_purchasedLicenseBaseData.LICENSECONTENT = (string)value;
							InternalOnPropertyChanged("LICENSECONTENT", _purchasedLicenseBaseData.LICENSECONTENT);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("LICENSECONTENT");
						else
							_purchasedLicenseBaseData.SetNotNull("LICENSECONTENT");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				}
				case "LICENSEKEY" :
				{
					if (value is int)
					{
						if ((int)value != _purchasedLicenseBaseData.LICENSEKEY)
						{
							_purchasedLicenseBaseData.SetDirty("LICENSEKEY");
							IsValid = false;
							IsLoaded = false;
							_purchasedLicenseBaseData.LICENSEKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("LICENSEKEY", _purchasedLicenseBaseData.LICENSEKEY);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("LICENSEKEY");
						else
							_purchasedLicenseBaseData.SetNotNull("LICENSEKEY");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				}
				case "LICENSENAME" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is string)
					{
						if ((string)value != _purchasedLicenseBaseData.LICENSENAME)
						{
							_purchasedLicenseBaseData.SetDirty("LICENSENAME");
							IsValid = false;
							_purchasedLicenseBaseData.LICENSENAME = (string)value;
							InternalOnPropertyChanged("LICENSENAME", _purchasedLicenseBaseData.LICENSENAME);
							if (IsEmptyValue(value))
							{
								SetDataValue("LICENSEKEY", NullDefault.IntDefault);
							}
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("LICENSENAME");
						else
							_purchasedLicenseBaseData.SetNotNull("LICENSENAME");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				}
				case "LICENSETYPE" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is string)
					{
						if ((string)value != _purchasedLicenseBaseData.LICENSETYPE)
						{
							_purchasedLicenseBaseData.SetDirty("LICENSETYPE");
							IsValid = false;
							_purchasedLicenseBaseData.LICENSETYPE = (string)value;
							InternalOnPropertyChanged("LICENSETYPE", _purchasedLicenseBaseData.LICENSETYPE);
							if (IsEmptyValue(value))
							{
								SetDataValue("LICENSEKEY", NullDefault.IntDefault);
							}
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("LICENSETYPE");
						else
							_purchasedLicenseBaseData.SetNotNull("LICENSETYPE");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				}
				case "MODBY" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is string)
					{
						if ((string)value != _purchasedLicenseBaseData.MODBY)
						{
							_purchasedLicenseBaseData.SetDirty("MODBY");
							_purchasedLicenseBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _purchasedLicenseBaseData.MODBY);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("MODBY");
						else
							_purchasedLicenseBaseData.SetNotNull("MODBY");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				}
				case "MODDTTM" :
				{
					if (CanAutoLoad(name)) LoadByKey();
					if (value is DateTime)
					{
						if ((DateTime)value != _purchasedLicenseBaseData.MODDTTM)
						{
							_purchasedLicenseBaseData.SetDirty("MODDTTM");
							_purchasedLicenseBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _purchasedLicenseBaseData.MODDTTM);
						}
						if (IsEmptyValue(value))
							_purchasedLicenseBaseData.SetNull("MODDTTM");
						else
							_purchasedLicenseBaseData.SetNotNull("MODDTTM");
					}
					else
					{
						result = new Result(Errors.ErrInvalidValue, ResultSeverity.Error, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				}
				default :
				{
					result = base.SetDataValue(name, value);
					break;
				}
			}
			return result;
		}
		#endregion

		public override void SetDefaultValues()
		{
			_purchasedLicenseBaseData.ADDBY = NullDefault.StringDefault;
			_purchasedLicenseBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _purchasedLicenseBaseData.LICENSECONTENT = NullDefault.StringDefault;
            _purchasedLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
            _purchasedLicenseBaseData.LICENSENAME = NullDefault.StringDefault;
            _purchasedLicenseBaseData.LICENSETYPE = NullDefault.StringDefault;
            _purchasedLicenseBaseData.MODBY = NullDefault.StringDefault;
            _purchasedLicenseBaseData.MODDTTM = NullDefault.DateTimeDefault;

			base.SetDefaultValues();
		}
		#endregion  // End of Misc. Component Methods

	}

}
