using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
namespace Welririx.Core.License
{
	/// <summary>
	/// This is the base class for <see cref="ServerLicense"/>.
	/// </summary>
	[Component("Welririx.Core.License.ServerLicense")]
	[ComponentID("ServerLicense")]
	[ProdFamily("Core.License")]
	[SecurityContext("Welririx.Core.License.ServerLicense")]
	[Serializable()]
	[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public abstract class ServerLicenseBase : Component, IServerLicenseBase
	{
		#region Declarations
		//Unique structure to store the underlying data for
		//the ServerLicense component
		/// <summary>
		/// ServerLicenseBaseData structure stores underlying data for
		/// the ServerLicense component.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public class ServerLicenseBaseData : ComponentData<ServerLicenseBaseData>
		{
			/// <summary>Data attribute variable for ADDBY</summary>
			public string ADDBY;
			/// <summary>Data attribute variable for ADDDTTM</summary>
			public System.DateTime ADDDTTM;
			/// <summary>Data attribute variable for ENCRYPTCONTENT</summary>
			public string ENCRYPTCONTENT;
			/// <summary>Data attribute variable for LICENSEKEY</summary>
			public int LICENSEKEY;
			/// <summary>Data attribute variable for MODBY</summary>
			public string MODBY;
			/// <summary>Data attribute variable for MODDTTM</summary>
			public System.DateTime MODDTTM;
			/// <summary>Data attribute variable for PROCCOUNT</summary>
			public short PROCCOUNT;
			/// <summary>Data attribute variable for SERVERLICENSEKEY</summary>
			public int SERVERLICENSEKEY;
			/// <summary>Data attribute variable for SERVERNAME</summary>
			public string SERVERNAME;

			/// <summary>
			/// Constructor for the ServerLicenseBaseData class.
			/// Initializes instances of all the data variables.
			/// </summary>
			[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
			public ServerLicenseBaseData() : base(9)  
			{
			}
				
			/// <summary>
			/// For the given column, returns the datastore index from 0 to N,
			/// in an internal, unchanging schema order.
			/// Returns -1 if the columns is not in this underlying store.
			/// Case-insensitive.
			/// </summary>
			/// <param name="name">The name of the column.</param>
			/// <returns>The indexed position from 0 to N.</returns>
			[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
			public override int GetColumnIndex(string name)
			{
				int index = -1;
				
				switch(name.ToUpper())
				{
					case "ADDBY":
						index = 0;
						break;
						
					case "ADDDTTM":
						index = 1;
						break;
						
					case "ENCRYPTCONTENT":
						index = 2;
						break;
						
					case "LICENSEKEY":
						index = 3;
						break;
						
					case "MODBY":
						index = 4;
						break;
						
					case "MODDTTM":
						index = 5;
						break;
						
					case "PROCCOUNT":
						index = 6;
						break;
						
					case "SERVERLICENSEKEY":
						index = 7;
						break;
						
					case "SERVERNAME":
						index = 8;
						break;
						
				}
				
				return index;
			}
			
			/// <summary>
			/// Copies the underlying data from an internal source to an internal destination instance of
			/// this type of data store.
			/// This function supports framework operations.
			/// </summary>
			/// <param name="from">The instance from which to copy the data.</param>
			/// <param name="to">The instance to which to copy the data.</param>
			[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
			protected override void Copy(ServerLicenseBaseData from, ServerLicenseBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.ENCRYPTCONTENT = from.ENCRYPTCONTENT;
				to.LICENSEKEY = from.LICENSEKEY;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.PROCCOUNT = from.PROCCOUNT;
				to.SERVERLICENSEKEY = from.SERVERLICENSEKEY;
				to.SERVERNAME = from.SERVERNAME;
			}
		}
		
		private ServerLicenseBaseData _serverLicenseBaseData = new ServerLicenseBaseData();
		/// <summary>
		/// Shared schema within the runtime session.
		/// </summary>
		protected static SchemaTable m_SchemaTable = null;
		private static object m_SchemaTableSync = new object();
		#endregion


		/// <summary>
		/// Constructor for the ServerLicense
		/// class. Sets up required internal data.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public ServerLicenseBase() : base()
		{
			m_sTableName = "SERVERLICENSE";

			//Add the key(s) for this table
			KeyColumns.Add(new DBRef(m_sTableName, "SERVERLICENSEKEY"));
			// Add the natural Key
			IDColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "SERVERNAME"));

			//Add the parent objects of this class to support query path generation.
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY","LICENSEKEY", "LICENSE"));

			SetDefaultValues();
		}

		/// <summary>
		/// Serialization constructor for the ServerLicense
		/// class.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public ServerLicenseBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "SERVERLICENSE";

			//Add the key(s) for this table
			KeyColumns.Add(new DBRef(m_sTableName, "SERVERLICENSEKEY"));
			// Add the natural Key
			IDColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "SERVERNAME"));

			//Add the parent objects of this class to support query path generation.
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY","LICENSEKEY", "LICENSE"));

			SetDefaultValues();
		}

		/// <summary>
		/// Code to run after the object has been initially populated.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public override void SetDefaultValues()
		{
			_serverLicenseBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
			_serverLicenseBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
			_serverLicenseBaseData.ENCRYPTCONTENT = Welririx.Core.Business.NullDefault.StringDefault;
			_serverLicenseBaseData.LICENSEKEY = Welririx.Core.Business.NullDefault.IntDefault;
			_serverLicenseBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
			_serverLicenseBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
			_serverLicenseBaseData.PROCCOUNT = Welririx.Core.Business.NullDefault.ShortDefault;
			_serverLicenseBaseData.SERVERLICENSEKEY = Welririx.Core.Business.NullDefault.IntDefault;
			_serverLicenseBaseData.SERVERNAME = Welririx.Core.Business.NullDefault.StringDefault;

			base.SetDefaultValues();
		} //endfunc

		#region Attribute Properties

		/// <summary>
		/// Attribute property for the EncryptedContent property.
		/// </summary>
		[ComponentProperty("EncryptedContent", "ENCRYPTCONTENT", true)]
		[LongDescription("The encrypted representation of the server name.  This is used to match against the license.computername value that can be user-specified.")]
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public virtual string EncryptedContent
		{
			get
			{
				//Return the data value.
				if(CanAutoLoad("ENCRYPTCONTENT")) {LoadByKey();}

				return _serverLicenseBaseData.ENCRYPTCONTENT;
			}
			set
			{
				//Set the data value.
				if (CanAutoLoad("ENCRYPTCONTENT"))
				{LoadByKey();}

				//Only flag dirty if there is a value change	
				bool bNotify = false;
				
				if (_serverLicenseBaseData.ENCRYPTCONTENT != value)
				{
					_serverLicenseBaseData.SetDirty("ENCRYPTCONTENT");

					bNotify = true;
				}
				
				if (IsEmptyValue(value))
				{
					_serverLicenseBaseData.SetNull("ENCRYPTCONTENT");
					_serverLicenseBaseData.ENCRYPTCONTENT = NullDefault.StringDefault;
				}
				else
				{
					_serverLicenseBaseData.SetNotNull("ENCRYPTCONTENT");
					_serverLicenseBaseData.ENCRYPTCONTENT = value;
				}
				
				//Notification of the property change.
				if(bNotify)
				{
					InternalOnPropertyChanged("ENCRYPTCONTENT", _serverLicenseBaseData.ENCRYPTCONTENT);
				}
			}
		}

		/// <summary>
		/// Parent Linked Attribute property for the LicenseKey property.
		/// </summary>
		[ComponentProperty("LicenseKey", "LICENSEKEY", true)]
		[NotNullRecAttribute()]
		[Required()]
		[LongDescription("The license which this record is associated with.")]
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public virtual IPurchasedLicense LicenseKey
		{
			get
			{
				if(CanAutoLoad("LICENSEKEY")) {LoadByKey();}

				//Create the parent linked component (the group), based on the model of the FK.
				Result errs = null;
				IComponent comp = null;
				if (_serverLicenseBaseData.LICENSEKEY == NullDefault.IntDefault && IsValidating)
				{
					errs = GetChild("Welririx.Core.License.PurchasedLicense", "LicenseKey", ref comp, false);
				}
				else
				{
					errs = GetChild("Welririx.Core.License.PurchasedLicense", "LicenseKey", ref comp, true);
				}

				//For readonly components, the LicenseKey
				//reference for the empty record will be null, so
				//set it.

				if (errs[0].Code == NewChildCode)
				{
					((IPurchasedLicenseBase)comp).LicenseKey = _serverLicenseBaseData.LICENSEKEY;
				}
				else if (comp == null)
				{
					if (!IsValidating) { _serverLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;}
				}
				else
				{
					_serverLicenseBaseData.LICENSEKEY = ((IPurchasedLicenseBase)comp).LicenseKey;
					//Notify the parent of the FK data value change.
					InternalOnPropertyChanged("LICENSEKEY", _serverLicenseBaseData.LICENSEKEY);
				}

				return (IPurchasedLicense)comp;
			}
			set
			{
				if(CanAutoLoad("LICENSEKEY")) {LoadByKey();}

				// Only flag dirty if an actual value change
				bool bNotify = false;

				// If the child component is null and the LICENSEKEY is not null
				// Or
				// If the child component is not null and the LICENSEKEY is different in the database
				
				if ( (value == null && _serverLicenseBaseData.LICENSEKEY != NullDefault.IntDefault) ||
				   (value != null && _serverLicenseBaseData.LICENSEKEY != value.LicenseKey))
				{
					_serverLicenseBaseData.SetDirty("LICENSEKEY");

					bNotify = true;
					IsValid = false;

					if (IsEmptyValue(value)) {ServerLicenseKey = NullDefault.IntDefault;}
				}

				if (value == null || value.LicenseKey == 0)
				{
					RemoveChild("Welririx.Core.License.PurchasedLicense", "LicenseKey");
					_serverLicenseBaseData.LICENSEKEY = 0;
					_serverLicenseBaseData.SetNull("LICENSEKEY");
				}
				else
				{
					SetChild("Welririx.Core.License.PurchasedLicense", "LicenseKey", value);
					_serverLicenseBaseData.LICENSEKEY = value.LicenseKey;
					_serverLicenseBaseData.SetNotNull("LICENSEKEY");
				}

				//Notification of the property change.
				if(bNotify)
				{
					InternalOnPropertyChanged("LICENSEKEY", _serverLicenseBaseData.LICENSEKEY);
				}
			}
		}

		/// <summary>
		/// Attribute property for the ProcessorCount property.
		/// </summary>
		[ComponentProperty("ProcessorCount", "PROCCOUNT", true)]
		[NotNullRecAttribute()]
		[ComponentSearchOrder(2)]
		[Required()]
		[LongDescription("That maximum number of processors on the server.  This is a required field, but user will not have update permissions to it.")]
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public virtual short ProcessorCount
		{
			get
			{
				//Return the data value.
				if(CanAutoLoad("PROCCOUNT")) {LoadByKey();}

				return _serverLicenseBaseData.PROCCOUNT;
			}
			set
			{
				//Set the data value.
				if (CanAutoLoad("PROCCOUNT"))
				{LoadByKey();}

				//Only flag dirty if there is a value change	
				bool bNotify = false;
				
				if (_serverLicenseBaseData.PROCCOUNT != value)
				{
					_serverLicenseBaseData.SetDirty("PROCCOUNT");

					bNotify = true;
				}
				
				if (IsEmptyValue(value))
				{
					_serverLicenseBaseData.SetNull("PROCCOUNT");
					_serverLicenseBaseData.PROCCOUNT = NullDefault.ShortDefault;
				}
				else
				{
					_serverLicenseBaseData.SetNotNull("PROCCOUNT");
					_serverLicenseBaseData.PROCCOUNT = value;
				}
				
				//Notification of the property change.
				if(bNotify)
				{
					InternalOnPropertyChanged("PROCCOUNT", _serverLicenseBaseData.PROCCOUNT);
				}
			}
		}

		/// <summary>
		/// Attribute property for the ServerLicenseKey property.
		/// </summary>
		[ComponentProperty("ServerLicenseKey", "SERVERLICENSEKEY", true)]
		[RequiresUniqueKey("ServerLicense")]
		[LongDescription("This is the unique code for this record.")]
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public virtual int ServerLicenseKey
		{
			get
			{
				//Return the data value.
				return _serverLicenseBaseData.SERVERLICENSEKEY;
			}
			set
			{
				//Set the data value.

				//Only flag dirty if there is a value change	
				bool bNotifyParent = false;
				bool bNotify = false;
				
				if (_serverLicenseBaseData.SERVERLICENSEKEY != value)
				{
					_serverLicenseBaseData.SetDirty("SERVERLICENSEKEY");

					bNotify = true;

					IsValid = false;
					IsLoaded = false;

					bNotifyParent = true;
				}
				
				if (IsEmptyValue(value))
				{
					_serverLicenseBaseData.SetNull("SERVERLICENSEKEY");
					_serverLicenseBaseData.SERVERLICENSEKEY = NullDefault.IntDefault;
				}
				else
				{
					_serverLicenseBaseData.SetNotNull("SERVERLICENSEKEY");
					_serverLicenseBaseData.SERVERLICENSEKEY = value;
				}
				
				//Notification of the property has moved to
				//after the set data value is complete,
				//because some controls on the parent will
				//actually use the data value and must see
				//the value that was just updated.
				if(bNotifyParent)
				{
					NotifyParent();
				}

				if(bNotify)
				{
					InternalOnPropertyChanged("SERVERLICENSEKEY", _serverLicenseBaseData.SERVERLICENSEKEY);
				}
			}
		}

		/// <summary>
		/// Attribute property for the ServerName property.
		/// </summary>
		[ComponentProperty("ServerName", "SERVERNAME", true)]
		[RequiresUniqueKey("ServerLicense")]
		[ComponentSearchOrder(1)]
		[Required()]
		[LongDescription("The name of the server machine.")]
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public virtual string ServerName
		{
			get
			{
				//Return the data value.
				if(CanAutoLoad("SERVERNAME")) {LoadByKey();}

				return _serverLicenseBaseData.SERVERNAME;
			}
			set
			{
				//Set the data value.
				if (CanAutoLoad("SERVERNAME"))
				{LoadByKey();}

				//Only flag dirty if there is a value change	
				bool bNotify = false;
				
				if (_serverLicenseBaseData.SERVERNAME != value)
				{
					_serverLicenseBaseData.SetDirty("SERVERNAME");

					bNotify = true;
					IsValid = false;

					if (IsEmptyValue(value)) {ServerLicenseKey = NullDefault.IntDefault;}
				}
				
				if (IsEmptyValue(value))
				{
					_serverLicenseBaseData.SetNull("SERVERNAME");
					_serverLicenseBaseData.SERVERNAME = NullDefault.StringDefault;
				}
				else
				{
					_serverLicenseBaseData.SetNotNull("SERVERNAME");
					_serverLicenseBaseData.SERVERNAME = value;
				}
				
				//Notification of the property change.
				if(bNotify)
				{
					InternalOnPropertyChanged("SERVERNAME", _serverLicenseBaseData.SERVERNAME);
				}
			}
		}
		#endregion

		#region GetDataValue Override

		/// <summary>
		/// Gets the data value of the attribute with the specified name.
		/// Case-insensitive.
		/// </summary>
		/// <param name="name">Name of the attribute to retrieve.</param>
		/// <returns>Value of the specified attribute.</returns>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public override object GetDataValue(string name)
		{
			object value = null;

			switch(name.ToUpper())
			{
				case "ADDBY":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.ADDDTTM;
					break;
				case "ENCRYPTCONTENT":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.ENCRYPTCONTENT;
					break;
				case "LICENSEKEY":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.LICENSEKEY;
					break;
				case "MODBY":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.MODBY;
					break;
				case "MODDTTM":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.MODDTTM;
					break;
				case "PROCCOUNT":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.PROCCOUNT;
					break;
				case "SERVERLICENSEKEY":
					value = _serverLicenseBaseData.SERVERLICENSEKEY;
					break;
				case "SERVERNAME":
					if(CanAutoLoad(name)) {LoadByKey();}
					value = _serverLicenseBaseData.SERVERNAME;
					break;
				default:
					value = base.GetDataValue(name);
					break;
			}

			return value;
		}
		#endregion

		#region CheckAllRequired Override

		/// <summary>
		/// Checks if all the required fields are set, both standard (NotNull) and required.
		/// </summary>
		/// <returns>A Result, either an error because a field isn't set or a success.</returns>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		protected override Result CheckAllRequired()
		{
			Result reqErr = Result.Success;
			Result reqIDErr = Result.Success;    

			reqErr = base.CheckAllRequired();

			if (IsNull("ENCRYPTCONTENT"))
			{
				reqErr = reqErr.Add(new Result(3012000, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "EncryptedContent", "ServerLicense")));
			}

			// Does the parent need checking?
			if(LicenseKey != null)
			{
				reqIDErr = LicenseKey.CheckRequiredIDs();
			}

			if(LicenseKey == null || LicenseKey.IsNullRec || IsNull("LICENSEKEY") || !reqIDErr.IsSuccess)
			{
				reqErr = reqErr.Add(reqIDErr);

				reqErr = reqErr.Add(new Result(3012001, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "LicenseKey", "ServerLicense")));
			}

			if (IsNull("PROCCOUNT"))
			{
				reqErr = reqErr.Add(new Result(3012003, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "ProcessorCount", "ServerLicense")));
			}			

			if(IsNull("SERVERLICENSEKEY") && ComponentStatus != ComponentProcessStatus.New)
			{
				reqErr = reqErr.Add(new Result(3012004, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "ServerLicenseKey", "ServerLicense")));
			}			

			if (IsNull("SERVERNAME"))
			{
				reqErr = reqErr.Add(new Result(3012005, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "ServerName", "ServerLicense")));
			}			
    
			return reqErr;
		}
		#endregion

		#region CheckChildrenInDatabase Override

		/// <summary>
		/// Checks if a parent objects primary key attribute is filled in by a valid key in the parent data store.
		/// If a bad key is detected, an error is returned.
		/// </summary>
		/// <returns>Standard Result structure with success or error.</returns>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		protected override Result CheckChildrenInDatabase()
		{
			Result ret = Result.Success;
			Result retTmp = Result.Success;

			ret = base.CheckChildrenInDatabase();

			// Check the opposing 'Parent' for consistency 
			if(LicenseKey != null)
			{
				retTmp = LicenseKey.CheckInDatabase();

				if(!retTmp.IsSuccess)
				{
					ret = ret.Add(new Result(3012002, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", "LicenseKey")));
					ret = ret.Add(retTmp);
				}
				// The parent LicenseKey must be EFFECTIVE.
				else if(IsDirty("LICENSEKEY") && !LicenseKey.IsEffective && LicenseKey.IsLoaded)
				{
					ret = ret.Add(new Result((int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective", "LicenseKey")));
				}
				else
				{
					LicenseKey = LicenseKey;
				}
			}
			
			return ret;
		}
		#endregion


		/// <summary>
		/// Gets the foreign key relationship for the component. If it is already in the relationship pool, nothing is done.
		/// </summary>
		/// <param name="oFKRelationships"></param>
		/// <returns>Result - Success, or some sort of error or warning.</returns>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result ret = Result.Success;
			
			//check if this is already done
			if(!oFKRelationships.ContainsKey("FK_SERVERLICENSE_11"))
			{
				CRelation relation = null;
				
				relation = new CRelation();
				relation.Name = "FK_SERVERLICENSE_1"; 		
				relation.FromProdFamAndTable = "Core.License.SERVERLICENSE";
				relation.FromKey = "LICENSEKEY";
				relation.ToProdFamAndTable = "Core.License.LICENSE";
				relation.ToKey = "LICENSEKEY";
				relation.CommonID = "ServerLicenseFK1";
				oFKRelationships.Add("FK_SERVERLICENSE_11", relation);    
    
				//Used for attributing a SERVERLICENSE with a PurchasedLicense
				//(1:1) maximum multiplicity
			}
						
			return ret;
		}

		#region GetTheSchemaTable

		/// <summary>
		/// Gets the schema table for this component class.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]		
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result ret = Result.Success;
			
			//If the shared schema has not been set yet, set it based on this class' attributes.
			if (m_SchemaTable == null)
			{
				lock(m_SchemaTableSync) // .Net locking based on a private static shared::object
				{
					if (m_SchemaTable == null)
					{
						// Instantiate the table.
						oTable = new SchemaTable();
						oTable.Name = "SERVERLICENSE";
						oTable.Owner = "Core_License";
						oTable.CommonID = "ServerLicense";
						oTable.ProductFamily = "Core.License";
						oTable.HasNullRec = false;
						oTable.Moniker = "Welririx.Core.License.ServerLicense";
						oTable.TableType = TableType.SDC;
						
						// ADDBY
						SchemaColumn addByColumn = new SchemaColumn();
						addByColumn.Name = "ADDBY";
						addByColumn.CommonID = "AddedBy";
						addByColumn.DataType = "V";
						addByColumn.ParentObject = oTable;
						
						// Get specific data for VARCHAR
						addByColumn.Length = 30;
						addByColumn.UseSearchOrder = 0;
						addByColumn.ShowSearchOrder = 0;

						// Default Value
						addByColumn.DefaultValue = "";
						addByColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("ADDBY", addByColumn);
						
						// ADDDTTM
						SchemaColumn addDttmColumn = new SchemaColumn();
						addDttmColumn.Name = "ADDDTTM";
						addDttmColumn.CommonID = "AddedDateTime";
						addDttmColumn.DataType = "T";
						addDttmColumn.ParentObject = oTable;
						
						// Get specific data for DATETIME
						addDttmColumn.Length = 0;
						addDttmColumn.UseSearchOrder = 0;
						addDttmColumn.ShowSearchOrder = 0;

						// Default Value
						addDttmColumn.DefaultValue = "GETDATE()";
						addDttmColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("ADDDTTM", addDttmColumn);
						
						// ENCRYPTCONTENT
						SchemaColumn encryptedContentColumn = new SchemaColumn();
						encryptedContentColumn.Name = "ENCRYPTCONTENT";
						encryptedContentColumn.CommonID = "EncryptedContent";
						encryptedContentColumn.DataType = "V";
						encryptedContentColumn.ParentObject = oTable;
						
						// Get specific data for VARCHAR
						encryptedContentColumn.Length = 500;
						encryptedContentColumn.UseSearchOrder = 0;
						encryptedContentColumn.ShowSearchOrder = 0;

						// Default Value
						encryptedContentColumn.DefaultValue = "";
						encryptedContentColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("ENCRYPTCONTENT", encryptedContentColumn);
						
						// MODBY
						SchemaColumn modByColumn = new SchemaColumn();
						modByColumn.Name = "MODBY";
						modByColumn.CommonID = "LastModifiedBy";
						modByColumn.DataType = "V";
						modByColumn.ParentObject = oTable;
						
						// Get specific data for VARCHAR
						modByColumn.Length = 30;
						modByColumn.UseSearchOrder = 0;
						modByColumn.ShowSearchOrder = 0;

						// Default Value
						modByColumn.DefaultValue = "";
						modByColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("MODBY", modByColumn);
						
						// MODDTTM
						SchemaColumn modDttmColumn = new SchemaColumn();
						modDttmColumn.Name = "MODDTTM";
						modDttmColumn.CommonID = "LastModifiedDateTime";
						modDttmColumn.DataType = "T";
						modDttmColumn.ParentObject = oTable;
						
						// Get specific data for DATETIME
						modDttmColumn.Length = 0;
						modDttmColumn.UseSearchOrder = 0;
						modDttmColumn.ShowSearchOrder = 0;

						// Default Value
						modDttmColumn.DefaultValue = "";
						modDttmColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("MODDTTM", modDttmColumn);
						
						// LICENSEKEY
						SchemaColumn licenseKeyColumn = new SchemaColumn();
						licenseKeyColumn.Name = "LICENSEKEY";
						licenseKeyColumn.CommonID = "LicenseKey";
						licenseKeyColumn.DataType = "I";
						licenseKeyColumn.ParentObject = oTable;
						
						// Get specific data for INT
						licenseKeyColumn.Length = 0;
						licenseKeyColumn.UseSearchOrder = 0;
						licenseKeyColumn.ShowSearchOrder = 0;

						// Default Value
						licenseKeyColumn.DefaultValue = "1";
						licenseKeyColumn.HasCheckConstraint = false;
						licenseKeyColumn.FKey = "Core.License.LICENSE";
						licenseKeyColumn.FKeyAsCommonID = "Core.License.PurchasedLicense";
						licenseKeyColumn.FKeyColName = "LICENSEKEY";
						
						licenseKeyColumn.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("LicenseKey");
						// Add the column to the Schema.
						oTable.Columns.Add("LICENSEKEY", licenseKeyColumn);
						
						// PROCCOUNT
						SchemaColumn procCountColumn = new SchemaColumn();
						procCountColumn.Name = "PROCCOUNT";
						procCountColumn.CommonID = "ProcessorCount";
						procCountColumn.DataType = "S";
						procCountColumn.ParentObject = oTable;
						
						// Get specific data for SMALLINT
						procCountColumn.Length = 0;
						procCountColumn.UseSearchOrder = 2;
						procCountColumn.ShowSearchOrder = 2;

						// Default Value
						procCountColumn.DefaultValue = "";
						procCountColumn.HasCheckConstraint = false;

						// Add the column to the Schema.
						oTable.Columns.Add("PROCCOUNT", procCountColumn);
						
						// SERVERLICENSEKEY
						SchemaColumn serverLicenseKeyColumn = new SchemaColumn();
						serverLicenseKeyColumn.Name = "SERVERLICENSEKEY";
						serverLicenseKeyColumn.CommonID = "ServerLicenseKey";
						serverLicenseKeyColumn.DataType = "I";
						serverLicenseKeyColumn.ParentObject = oTable;
						
						// Get specific data for INT
						serverLicenseKeyColumn.Length = 0;
						serverLicenseKeyColumn.UseSearchOrder = 0;
						serverLicenseKeyColumn.ShowSearchOrder = 0;

						// Default Value
						serverLicenseKeyColumn.DefaultValue = "";
						serverLicenseKeyColumn.HasCheckConstraint = false;

						serverLicenseKeyColumn.Key = "PRIMARY";
						serverLicenseKeyColumn.RefTable = "ZEQ_SERVERLICENSE";
						oTable.PrimaryKeyColl.Add("SERVERLICENSEKEY");
						// Add the column to the Schema.
						oTable.Columns.Add("SERVERLICENSEKEY", serverLicenseKeyColumn);
						
						// SERVERNAME
						SchemaColumn serverNameColumn = new SchemaColumn();
						serverNameColumn.Name = "SERVERNAME";
						serverNameColumn.CommonID = "ServerName";
						serverNameColumn.DataType = "V";
						serverNameColumn.ParentObject = oTable;
						
						// Get specific data for VARCHAR
						serverNameColumn.Length = 50;
						serverNameColumn.UseSearchOrder = 1;
						serverNameColumn.ShowSearchOrder = 1;

						// Default Value
						serverNameColumn.DefaultValue = "";
						serverNameColumn.HasCheckConstraint = false;

						serverNameColumn.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("ServerName");
						// Add the column to the Schema.
						oTable.Columns.Add("SERVERNAME", serverNameColumn);

						m_SchemaTable = oTable;					
					}
				}
			}
			
			oTable = m_SchemaTable;
			
			return ret;
		}//endfunc
		#endregion
		

		#region GetTableNameOfChildCollection implementation

		/// <summary>
		/// Returns component table name on child collection
		/// </summary>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			return null;	
		}
		#endregion


		#region GetTheSchemaTable Override

		/// <summary>
		/// For this particular component instance, build the Schema Table based on its unique data columns
		/// and the locked, unmodifiable parent class schema table contents also.
		/// </summary>
		/// <param name="oTable">The resultant SchemaTable instance</param>
		/// <returns>A standard Result instance regarding the success of this operation.</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result ret = Result.Success;
			
			oTable = null;

			ret = GetSchemaTable(out oTable);

			// In addition to the underlying table column information,
			// tack on the parent class columns so we have both a locked, unmodifiable portion
			// of the schema table, plus a unique portion. 
			if(ret.IsSuccess)
			{
				ret = AppendParentClassColumnsToSchema(ref oTable);
			}

			return ret;
		}
		#endregion


		#region SetDataValue Override

		/// <summary>
		/// Sets the data value of the attribute with the specified name.
		/// Case-insensitive.
		/// </summary>
		/// <param name="name">Name of the attribute to set.</param>
		/// <param name="value">New value of the attribute.</param>
		/// <returns>Result of process, success or error.</returns>
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public override Result SetDataValue(string name, object value)
		{
			Result ret = Result.Success;

			switch(name.ToUpper())
			{
				case "ADDBY":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is string)
					{
						if((string)value != _serverLicenseBaseData.ADDBY)
						{
							_serverLicenseBaseData.SetDirty("ADDBY");

							_serverLicenseBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _serverLicenseBaseData.ADDBY);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("ADDBY");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}

					break;

				case "ADDDTTM":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is DateTime)
					{
						if((DateTime)value != _serverLicenseBaseData.ADDDTTM)
						{
							_serverLicenseBaseData.SetDirty("ADDDTTM");

							_serverLicenseBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _serverLicenseBaseData.ADDDTTM);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}

					break;

				case "ENCRYPTCONTENT":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is string)
					{
						if((string)value != _serverLicenseBaseData.ENCRYPTCONTENT)
						{
							_serverLicenseBaseData.SetDirty("ENCRYPTCONTENT");

							_serverLicenseBaseData.ENCRYPTCONTENT = (string)value;
							InternalOnPropertyChanged("ENCRYPTCONTENT", _serverLicenseBaseData.ENCRYPTCONTENT);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("ENCRYPTCONTENT");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("ENCRYPTCONTENT");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}

					break;

				case "LICENSEKEY":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is int)
					{
						if((int)value != _serverLicenseBaseData.LICENSEKEY)
						{
							_serverLicenseBaseData.SetDirty("LICENSEKEY");
							IsValid = false;

							_serverLicenseBaseData.LICENSEKEY = (int)value;
							InternalOnPropertyChanged("LICENSEKEY", _serverLicenseBaseData.LICENSEKEY);
							if (IsEmptyValue(value)) {SetDataValue("SERVERLICENSEKEY", NullDefault.IntDefault);}
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("LICENSEKEY");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("LICENSEKEY");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}

					break;

				case "MODBY":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is string)
					{
						if((string)value != _serverLicenseBaseData.MODBY)
						{
							_serverLicenseBaseData.SetDirty("MODBY");

							_serverLicenseBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _serverLicenseBaseData.MODBY);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("MODBY");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("MODBY");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}

					break;

				case "MODDTTM":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is DateTime)
					{
						if((DateTime)value != _serverLicenseBaseData.MODDTTM)
						{
							_serverLicenseBaseData.SetDirty("MODDTTM");

							_serverLicenseBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _serverLicenseBaseData.MODDTTM);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("MODDTTM");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}

					break;

				case "PROCCOUNT":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is System.Int16)
					{
						if((System.Int16)value != _serverLicenseBaseData.PROCCOUNT)
						{
							_serverLicenseBaseData.SetDirty("PROCCOUNT");

							_serverLicenseBaseData.PROCCOUNT = (System.Int16)value;
							InternalOnPropertyChanged("PROCCOUNT", _serverLicenseBaseData.PROCCOUNT);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("PROCCOUNT");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("PROCCOUNT");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int16", Convert.ToString(value)));
					}

					break;

				case "SERVERLICENSEKEY":
			
					if (value is int)
					{
						if((int)value != _serverLicenseBaseData.SERVERLICENSEKEY)
						{
							_serverLicenseBaseData.SetDirty("SERVERLICENSEKEY");
							IsValid = false;
							IsLoaded = false;

							_serverLicenseBaseData.SERVERLICENSEKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("SERVERLICENSEKEY", _serverLicenseBaseData.SERVERLICENSEKEY);
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("SERVERLICENSEKEY");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("SERVERLICENSEKEY");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}

					break;

				case "SERVERNAME":
					if(CanAutoLoad(name)) {LoadByKey();}
			
					if (value is string)
					{
						if((string)value != _serverLicenseBaseData.SERVERNAME)
						{
							_serverLicenseBaseData.SetDirty("SERVERNAME");
							IsValid = false;

							_serverLicenseBaseData.SERVERNAME = (string)value;
							InternalOnPropertyChanged("SERVERNAME", _serverLicenseBaseData.SERVERNAME);
							if (IsEmptyValue(value)) {SetDataValue("SERVERLICENSEKEY", NullDefault.IntDefault);}
						}

						if (IsEmptyValue(value))
						{
							_serverLicenseBaseData.SetNull("SERVERNAME");
						}
						else
						{
							_serverLicenseBaseData.SetNotNull("SERVERNAME");
						}
					}
					else
					{		
						ret = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}

					break;

				default:
					ret = base.SetDataValue(name, value);
					break;
			}

			return ret;
		}
		#endregion

        #region SystemLicense
        /// <summary>
        /// Find out if the current component achieves anything useful against the currently
        /// held system license.
        /// </summary>
        public override string SystemLicense
        {
            [System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
            get
            {
                return "";
            }
        }
        
        #endregion

        
        #region Component Integration Support
        /// <summary>
        /// Returns a non-temporal representation of the underlying data store, which means
        /// you can not obtain any underlying temporal values defined in SchemaColumns.HasTemporalValues=true, nor 
        /// any underlying old values stored from a previous operation.
        /// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Internal)]
        [System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
        public override IComponentData UnderlyingDataStore
        {
            get { return _serverLicenseBaseData; }
        }
        #endregion
    } // Class

} //Namespace
