namespace Welririx.Core.License.Audit
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using System.Security.Permissions;
	using Welririx.Core;
	using Welririx.Core.Attributes;
	using Welririx.Core.Data;
	using Welririx.Core.Business;
	using Infor.Security.Cryptography;

	/// <summary>
	/// The file contains the machine generated code definition for the 'License (LicenseBase)' class. It 
	/// also contains the 'LicenseBaseData' class, which is the data store for the LicenseBase class.
	/// </summary>
	[GeneratedCode("Contoso Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public abstract class LicenseBase : Component, ILicenseBase, INonValidateComponent, ITransactable, IReadOnlyComponent
	{
		[GeneratedCode("Contoso Code Generator Rev 8.4.0.0", "8.4.0.0")]
		public class LicenseBaseData : ComponentData<LicenseBaseData>
		{
			public string ADDBY;
			public System.DateTime ADDDTTM;
			public int AUDITDETAILKEY;
			public string LICENSENAME;
			public int LICENSESKEY;
			public string MODBY;
			public System.DateTime MODDTTM;
			
			public LicenseBaseData(): base(7)
			{
			
			}
			
			public override int GetColumnIndex(string name) 
			{
				int result = -1;
				switch(name.ToUpper())
				{
					case "ADDBY":
						result = 0;
						break;
					case "ADDDTTM":
						result = 1;
						break;
					case "AUDITDETAILKEY":
						result = 2;
						break;
					case "LICENSENAME":
						result = 3;
						break;
					case "LICENSESKEY":
						result = 4;
						break;
					case "MODBY":
						result = 5;
						break;
					case "MODDTTM":
						result = 6;
						break;
				}
				
				return result;
			}

			
			protected override void Copy(LicenseBaseData from, LicenseBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.AUDITDETAILKEY = from.AUDITDETAILKEY;
				to.LICENSENAME = from.LICENSENAME;
				to.LICENSESKEY = from.LICENSESKEY;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
			}
		}
		
		private LicenseBaseData _licenseBaseData = new LicenseBaseData();
		protected static SchemaTable m_SchemaTable;
		private static System.Object m_SchemaTableSync = new System.Object();
		
		public LicenseBase()
		{
			this.m_sTableName = "Licenses";
			
			
			
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "LICENSESKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("AUDITDETAILKEY", "DETAILSKEY", "Details"));
			SetDefaultValues();
		}
		
		public LicenseBase(SerializationInfo info, StreamingContext context): base(info, context)
		{
			this.m_sTableName = "Licenses";
			
			
			
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "LICENSESKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("AUDITDETAILKEY", "DETAILSKEY", "Details"));
			SetDefaultValues();
		}
		
		
		///<summary>
		///
		///Summary:
		///  Gets/sets the value of 'Detail'
		/// 
		/// Remark:
		///  
		///  No remarks provided.
		///  
		///</summary> 


		public virtual IDetail Detail
		{
			get 
			{
				//---------------------------------------
				//  The header must be loaded
				//---------------------------------------
				if(CanAutoLoad("AUDITDETAILKEY") == true)
					LoadByKey();
				
				Result result = null;
				IComponent cmpChild = null;
				//--------------------------------
				//  If the value of the DetailsKey ref property is 
				//  the null default, then set it to the 
				//  unassigned default.
				//--------------------------------
				if(_licenseBaseData.AUDITDETAILKEY == NullDefault.IntDefault) 
				{
					_licenseBaseData.AUDITDETAILKEY = 1;
					// The following will force 1 into the database (since we know there is an unassigned record). However, that would notify a new property change,
					// which would change IsLoaded = false;
					_licenseBaseData.SetNotNull("AUDITDETAILKEY");
				}
				
				result = GetChild("Welririx.Core.License.Audit.Detail", "Detail", ref cmpChild, true);
				
				//------------------------------------
				//  If no child was found, then just
				//  set the child's member ref.
				//------------------------------------
				if(result[0].Code == NewChildCode) 
				{
					((IDetailBase)cmpChild).DetailsKey = _licenseBaseData.AUDITDETAILKEY;
				}
				else if(cmpChild != null)
				{
					_licenseBaseData.AUDITDETAILKEY = ((IDetailBase)cmpChild).DetailsKey;
					InternalOnPropertyChanged("AUDITDETAILKEY", _licenseBaseData.AUDITDETAILKEY);
				}
				
				return (IDetail)cmpChild;
			}
				
			set 
			{
				//---------------------------------------
				//  The header must be loaded
				//---------------------------------------
				if(CanAutoLoad("AUDITDETAILKEY") == true)
					LoadByKey();
				bool notify = false;
				
				// Determine if it will break any parent/child relationships.
				if((value == null && _licenseBaseData.AUDITDETAILKEY != NullDefault.IntDefault) || (value != null && _licenseBaseData.AUDITDETAILKEY != value.DetailsKey)) 
				{
					_licenseBaseData.SetDirty("AUDITDETAILKEY");
					notify = true;
				}

				//--------------------------------------
				//  If a value of null is defined, or the
				//  Details is null, then dissolve the
				//  parent/child relationship. If not, then 
				//  just set the parent/child to the
				//  'Details' child.
				//--------------------------------------
				if(value == null || value.DetailsKey == 0) 
				{
					RemoveChild("Welririx.Core.License.Audit.Detail", "Detail");
					_licenseBaseData.AUDITDETAILKEY = 1;
				}
				else 
				{
					SetChild("Welririx.Core.License.Audit.Detail", "Detail", (IComponent)value);
					_licenseBaseData.AUDITDETAILKEY = value.DetailsKey;
				}
				_licenseBaseData.SetNotNull("AUDITDETAILKEY");
				
				//--------------------------------------
				//  If the parent/child relationship is broken,
				//  then notify everyone we bean changed.
				//--------------------------------------
				if(notify == true)
					InternalOnPropertyChanged("AUDITDETAILKEY", _licenseBaseData.AUDITDETAILKEY);
			}
		}

		///<summary>
		///
		///Summary:
		///  Gets/sets the value of 'LicenseKey'
		/// 
		/// Remark:
		///  
		///  No remarks provided.
		///  
		///</summary> 


		public virtual int LicenseKey
		{
			get 
			{
				return _licenseBaseData.LICENSESKEY;
			}
				
			set 
			{
				bool notifyParent = false;       // Only notify if necessary.
				bool notify = false;
				
				// Determine if it will break any parent/child relationships.
				if( _licenseBaseData.LICENSESKEY != value )
				{
					_licenseBaseData.SetDirty("LICENSESKEY");
					notify = true;
					IsValid = false;
					IsLoaded = false;
					notifyParent = true;
				}
				
				if(IsEmptyValue(value)) 
				{
					_licenseBaseData.SetNull("LICENSESKEY");
					_licenseBaseData.LICENSESKEY = NullDefault.IntDefault;
				}
				else
				{
					_licenseBaseData.SetNotNull("LICENSESKEY");
					_licenseBaseData.LICENSESKEY = value;
				}
				
				//--------------------------------------
				//  If the parent/child relationship is broken,
				//  then notify everyone that something
				// important bean changed.
				//--------------------------------------
				if(notifyParent == true)
				{
					NotifyParent();
				}
				if(notify == true)
				{
					InternalOnPropertyChanged("LICENSESKEY", _licenseBaseData.LICENSESKEY);
				}
			}
		}
		///<summary>
		///
		///Summary:
		///  Gets/sets the value of 'LicenseName'
		/// 
		/// Remark:
		///  
		///  No remarks provided.
		///  
		///</summary> 


		public virtual string LicenseName
		{
			get 
			{
				//---------------------------------------
				//  The header must be loaded
				//---------------------------------------
				if(CanAutoLoad("LICENSENAME") == true)
					LoadByKey();
				
				return _licenseBaseData.LICENSENAME;
			}
				
			set 
			{
				//---------------------------------------
				//  The header must be loaded
				//---------------------------------------
				if(CanAutoLoad("LICENSENAME") == true)
					LoadByKey();
				bool notify = false; 
                
				
				// Determine if it will break any parent/child relationships.
				if(_licenseBaseData.LICENSENAME != value) 
				{
					_licenseBaseData.SetDirty("LICENSENAME");
					notify = true;
				}
				
				if(IsEmptyValue(value)) 
				{
					_licenseBaseData.SetNull("LICENSENAME");
					_licenseBaseData.LICENSENAME = NullDefault.StringDefault;
				}
				else
				{
					_licenseBaseData.SetNotNull("LICENSENAME");
					_licenseBaseData.LICENSENAME = value;
				}
				
				//--------------------------------------
				//  If the parent/child relationship is broken,
				//  then notify everyone that something
				// important bean changed.
				//--------------------------------------
				if(notify == true)
				{
					InternalOnPropertyChanged("LICENSENAME", _licenseBaseData.LICENSENAME);
				}
			}
		}
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}
		
		[ClientVisibilityAttribute(ClientVisibility.VisibilityLevel.Invisible)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return (IComponentData)_licenseBaseData;
			}
		}
		
		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;
			result = Result.Success;
			result = base.CheckAllRequired();
			
			if(IsNull("LICENSESKEY") && this.ComponentStatus != ComponentProcessStatus.Add)
				result = result.Add(new Result(4084001, ResultSeverity.ValidationError, base.LoadLocalString("Component_ErrorRequired", new String[] {"LicenseKey", "License"})));
			
			
			
			return result;
		}
		
		protected override Result CheckChildrenInDatabase()
		{
			Result result = Result.Success;
			Result checkResult = Result.Success;
			result = base.CheckChildrenInDatabase();
			if(this.Detail != null) 
			{
				checkResult = ((IComponent)Detail).CheckInDatabase();
				if(!checkResult.IsSuccess) 
				{
					result = result.Add(new Result(4084000, ResultSeverity.ValidationError, (LoadLocalString("Component_ErrorInvalidRecord", new String[]{"Detail"}))));
					result = result.Add(checkResult);
				}
				else if(IsDirty("AUDITDETAILKEY") && !((IComponent)Detail).IsEffective && ((IReadOnlyComponent)Detail).IsLoaded) 
				{
					result = result.Add(new Result((int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE, ResultSeverity.ValidationError, (LoadLocalString("Component_ErrorNotEffective", new String[]{"Detail"}))));
					
				}
				else
				{
					this.Detail = this.Detail;
				}
			}
			return result;
		}
		
		///<summary>
		///  Returns a value from the underlying data store based on the name passed in (No browse bags are 
		///  checked in this method).
		///</summary>
		///
		///<param name="name">
		///Parameters:
		///
		///name - This string is the string name of the data store value. 
		///  
		///</param>
		///
		///<returns>
		///Welririx.Core.Result - This function returns the appropriate object type stored in
		///   the specified data buffer. If the data value asked for is in the browse bags, then
		///   this method will throw an exception.
		///</returns>
		
		
		
		public override object GetDataValue(string name)
		{
			object result = null;
			
			switch(name.ToUpper())
			{
				case ("ADDBY"):
					//------------------------------------
					// ADDBY - mapping to data member ADDBY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.ADDBY;
					break;
				case ("ADDDTTM"):
					//------------------------------------
					// ADDDTTM - mapping to data member ADDDTTM
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.ADDDTTM;
					break;
				case ("AUDITDETAILKEY"):
					//------------------------------------
					// AUDITDETAILKEY - mapping to data member AUDITDETAILKEY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.AUDITDETAILKEY;
					break;
				case ("LICENSENAME"):
					//------------------------------------
					// LICENSENAME - mapping to data member LICENSENAME
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.LICENSENAME;
					break;
				case ("LICENSESKEY"):
					//------------------------------------
					// LICENSESKEY - mapping to data member LICENSESKEY
					//------------------------------------
					result = _licenseBaseData.LICENSESKEY;
					break;
				case ("MODBY"):
					//------------------------------------
					// MODBY - mapping to data member MODBY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.MODBY;
					break;
				case ("MODDTTM"):
					//------------------------------------
					// MODDTTM - mapping to data member MODDTTM
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					result = _licenseBaseData.MODDTTM;
					break;
				default:
					result = base.GetDataValue(name);
					break;
			}
			
			return result;
		}
		
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result result = Result.Success;
			
			///--------------------------------------
			/// Prepare the foreign 'LICENSES' relationship to the pool 
			/// of Core.License.Audit.Licenses.
			///--------------------------------------
			if(!oFKRelationships.ContainsKey("LICENSES1"))
			{
				CRelation rel1 = new CRelation();
				rel1.Name = "LICENSES";
				rel1.FromProdFamAndTable = "Core.License.Audit.Licenses";
				rel1.FromKey = "AUDITDETAILKEY";
				rel1.ToProdFamAndTable = "Core.License.Audit.Details";
				rel1.ToKey = "DETAILSKEY";
				rel1.CommonID = "Licenses";
				oFKRelationships.Add("LICENSES1", rel1);
			}
			
			
			
			return result;
		}
		
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			
			if(m_SchemaTable == null)
			{
				lock(m_SchemaTableSync) 
				{
					if(m_SchemaTable == null)
					{
							oTable = new SchemaTable();
						oTable.Name = "Licenses";
						oTable.Owner = "Core_License_Audit";
						oTable.CommonID = "License";
						oTable.ProductFamily = "Core.License.Audit";
						oTable.HasNullRec = true;
						oTable.Moniker = "Welririx.Core.License.Audit.License";
						oTable.TableType = TableType.Parent;
						
						SchemaColumn cADDBY = new SchemaColumn();
						cADDBY.Name = "ADDBY";
						cADDBY.CommonID = "AddedBy";
						cADDBY.DataType = "V";
						cADDBY.ParentObject = oTable;
						cADDBY.Length = 30;
						cADDBY.UseSearchOrder = 0;
						cADDBY.ShowSearchOrder = 0;
						cADDBY.DefaultValue = "";
						cADDBY.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY", cADDBY);
						
						SchemaColumn cADDDTTM = new SchemaColumn();
						cADDDTTM.Name = "ADDDTTM";
						cADDDTTM.CommonID = "AddedDateTime";
						cADDDTTM.DataType = "T";
						cADDDTTM.ParentObject = oTable;
						cADDDTTM.Length = 0;
						cADDDTTM.UseSearchOrder = 0;
						cADDDTTM.ShowSearchOrder = 0;
						cADDDTTM.DefaultValue = "GETDATE()";
						cADDDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM", cADDDTTM);
						
						SchemaColumn cAUDITDETAILKEY = new SchemaColumn();
						cAUDITDETAILKEY.Name = "AUDITDETAILKEY";
						cAUDITDETAILKEY.CommonID = "Detail";
						cAUDITDETAILKEY.DataType = "I";
						cAUDITDETAILKEY.ParentObject = oTable;
						cAUDITDETAILKEY.Length = 0;
						cAUDITDETAILKEY.UseSearchOrder = 0;
						cAUDITDETAILKEY.ShowSearchOrder = 0;
						cAUDITDETAILKEY.DefaultValue = "1";
						cAUDITDETAILKEY.HasCheckConstraint = false;
						cAUDITDETAILKEY.FKey="Core.License.Audit.Details";
						cAUDITDETAILKEY.FKeyAsCommonID="Core.License.Audit.Detail";
cAUDITDETAILKEY.FKeyColName="DETAILSKEY";
						oTable.Columns.Add("AUDITDETAILKEY", cAUDITDETAILKEY);
						
						SchemaColumn cMODBY = new SchemaColumn();
						cMODBY.Name = "MODBY";
						cMODBY.CommonID = "LastModifiedBy";
						cMODBY.DataType = "V";
						cMODBY.ParentObject = oTable;
						cMODBY.Length = 30;
						cMODBY.UseSearchOrder = 0;
						cMODBY.ShowSearchOrder = 0;
						cMODBY.DefaultValue = "";
						cMODBY.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY", cMODBY);
						
						SchemaColumn cMODDTTM = new SchemaColumn();
						cMODDTTM.Name = "MODDTTM";
						cMODDTTM.CommonID = "LastModifiedDateTime";
						cMODDTTM.DataType = "T";
						cMODDTTM.ParentObject = oTable;
						cMODDTTM.Length = 0;
						cMODDTTM.UseSearchOrder = 0;
						cMODDTTM.ShowSearchOrder = 0;
						cMODDTTM.DefaultValue = "";
						cMODDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM", cMODDTTM);
						
						SchemaColumn cLICENSESKEY = new SchemaColumn();
						cLICENSESKEY.Name = "LICENSESKEY";
						cLICENSESKEY.CommonID = "LicenseKey";
						cLICENSESKEY.DataType = "I";
						cLICENSESKEY.ParentObject = oTable;
						cLICENSESKEY.Length = 0;
						cLICENSESKEY.UseSearchOrder = 0;
						cLICENSESKEY.ShowSearchOrder = 0;
						cLICENSESKEY.DefaultValue = "";
						cLICENSESKEY.HasCheckConstraint = false;
						cLICENSESKEY.Key="PRIMARY";
						cLICENSESKEY.RefTable="ZEQ_Licenses";
						oTable.PrimaryKeyColl.Add("LICENSESKEY");
					oTable.Columns.Add("LICENSESKEY", cLICENSESKEY);
						
						SchemaColumn cLICENSENAME = new SchemaColumn();
						cLICENSENAME.Name = "LICENSENAME";
						cLICENSENAME.CommonID = "LicenseName";
						cLICENSENAME.DataType = "V";
						cLICENSENAME.ParentObject = oTable;
						cLICENSENAME.Length = 50;
						cLICENSENAME.UseSearchOrder = 0;
						cLICENSENAME.ShowSearchOrder = 0;
						cLICENSENAME.DefaultValue = "";
						cLICENSENAME.HasCheckConstraint = false;
						oTable.Columns.Add("LICENSENAME", cLICENSENAME);
						
						m_SchemaTable = oTable;
					}
				}
			}
			oTable = (SchemaTable)m_SchemaTable;
			
			
			return result;
		}
		
		
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			
			
			
			return null;
		}
		
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			oTable = null;
			
			
			result = GetSchemaTable(out oTable);
				if(result.IsSuccess) result = AppendParentClassColumnsToSchema(ref oTable); 
			
			
			return result;
		}
		
		
		
		///<summary>
		///  Sets a value to the underlying data store based on the name passed in.
		///</summary>
		///
		///<param name="name">
		///Parameters:
		///
		///name - This string is the string name of the data store value. 
		///</param>
		///
		///<param name="value">
		///Parameters:
		///
		///value - The object to set.
		///  
		///</param>
		///
		///<returns>
		///Welririx.Core.Result - The result of setting the value.
		///</returns>
		
		
		
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			
			switch(name.ToUpper())
			{
				case ("ADDBY"):
					//------------------------------------
					// ADDBY - mapping to data member ADDBY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is string) 
					{
						if((string)value != _licenseBaseData.ADDBY)
						{
							_licenseBaseData.SetDirty("ADDBY");
							_licenseBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _licenseBaseData.ADDBY);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("ADDBY");
						else
							_licenseBaseData.SetNotNull("ADDBY");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)})));
					}
					break;
				case ("ADDDTTM"):
					//------------------------------------
					// ADDDTTM - mapping to data member ADDDTTM
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is System.DateTime) 
					{
						if((System.DateTime)value != _licenseBaseData.ADDDTTM)
						{
							_licenseBaseData.SetDirty("ADDDTTM");
							_licenseBaseData.ADDDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _licenseBaseData.ADDDTTM);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("ADDDTTM");
						else
							_licenseBaseData.SetNotNull("ADDDTTM");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)})));
					}
					break;
				case ("AUDITDETAILKEY"):
					//------------------------------------
					// AUDITDETAILKEY - mapping to data member AUDITDETAILKEY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is int) 
					{
						if((int)value != _licenseBaseData.AUDITDETAILKEY)
						{
							_licenseBaseData.SetDirty("AUDITDETAILKEY");
							_licenseBaseData.AUDITDETAILKEY = (int)value;
							InternalOnPropertyChanged("AUDITDETAILKEY", _licenseBaseData.AUDITDETAILKEY);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("AUDITDETAILKEY");
						else
							_licenseBaseData.SetNotNull("AUDITDETAILKEY");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.Int32", System.Convert.ToString(value)})));
					}
					break;
				case ("LICENSENAME"):
					//------------------------------------
					// LICENSENAME - mapping to data member LICENSENAME
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is string) 
					{
						if((string)value != _licenseBaseData.LICENSENAME)
						{
							_licenseBaseData.SetDirty("LICENSENAME");
							_licenseBaseData.LICENSENAME = (string)value;
							InternalOnPropertyChanged("LICENSENAME", _licenseBaseData.LICENSENAME);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("LICENSENAME");
						else
							_licenseBaseData.SetNotNull("LICENSENAME");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)})));
					}
					break;
				case ("LICENSESKEY"):
					//------------------------------------
					// LICENSESKEY - mapping to data member LICENSESKEY
					//------------------------------------
					if(value is int) 
					{
						if((int)value != _licenseBaseData.LICENSESKEY)
						{
							_licenseBaseData.SetDirty("LICENSESKEY");
							IsValid = false;
							IsLoaded = false;
							_licenseBaseData.LICENSESKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("LICENSESKEY", _licenseBaseData.LICENSESKEY);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("LICENSESKEY");
						else
							_licenseBaseData.SetNotNull("LICENSESKEY");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.Int32", System.Convert.ToString(value)})));
					}
					break;
				case ("MODBY"):
					//------------------------------------
					// MODBY - mapping to data member MODBY
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is string) 
					{
						if((string)value != _licenseBaseData.MODBY)
						{
							_licenseBaseData.SetDirty("MODBY");
							_licenseBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _licenseBaseData.MODBY);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("MODBY");
						else
							_licenseBaseData.SetNotNull("MODBY");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.String", System.Convert.ToString(value)})));
					}
					break;
				case ("MODDTTM"):
					//------------------------------------
					// MODDTTM - mapping to data member MODDTTM
					//------------------------------------
					if(CanAutoLoad(name) == true) LoadByKey();
					if(value is System.DateTime) 
					{
						if((System.DateTime)value != _licenseBaseData.MODDTTM)
						{
							_licenseBaseData.SetDirty("MODDTTM");
							_licenseBaseData.MODDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _licenseBaseData.MODDTTM);
						}
						if(IsEmptyValue(value) == true)
							_licenseBaseData.SetNull("MODDTTM");
						else
							_licenseBaseData.SetNotNull("MODDTTM");
					}
					else
					{
						result = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, (LoadLocalString("Component_ErrorInvalidValue", new String[]{name, "System.DateTime", System.Convert.ToString(value)})));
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
			_licenseBaseData.ADDBY = NullDefault.StringDefault;
			_licenseBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_licenseBaseData.AUDITDETAILKEY = NullDefault.IntDefault;
			_licenseBaseData.LICENSENAME = NullDefault.StringDefault;
			_licenseBaseData.LICENSESKEY = NullDefault.IntDefault;
			_licenseBaseData.MODBY = NullDefault.StringDefault;
			_licenseBaseData.MODDTTM = NullDefault.DateTimeDefault;
			base.SetDefaultValues();
		}
	
	
	
	
	}
}
