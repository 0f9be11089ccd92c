using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Data.Paging;
using Infor.Security.Cryptography;
using Welririx.Core.License;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// Represents a collection of Detail components.
	/// </summary>
	[GeneratedCode("Example Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public class DetailCollectionBase : ComponentCollection, IDetailCollectionBase
	{
		#region Variables
		private DetailBase.DetailBaseData _detailBaseData = new DetailBase.DetailBaseData();
		#endregion

		/// <summary>   
		/// Constructs a new component collection.
		/// </summary> 
		public DetailCollectionBase() : base()
		{
			m_sTableName = "Details";
			KeyColumns.Add(new DBRef(m_sTableName, "DETAILSKEY"));
			ParentLinkages.Add(new DBParentLinkage("AUDITUSERKEY", "USERSKEY", "Users"));
			SetDefaultValues();
		}

		/// <summary>   
		/// Constructor for (de)serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public DetailCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
			m_sTableName = "Details";
			KeyColumns.Add(new DBRef(m_sTableName, "DETAILSKEY"));
			ParentLinkages.Add(new DBParentLinkage("AUDITUSERKEY", "USERSKEY", "Users"));
			SetDefaultValues();
		}

		/// <summary>
		///	Returns the primary class moniker of objects within this collection
		///	</summary>
		protected override string ChildMoniker
		{
			get { return "Welririx.Core.License.Audit.Detail"; }
		}

		#region PublicProperties
		/// <summary>   
		/// Gets or sets the AuditUser property. The AuditUser property maps to the AUDITUSERKEY column.
		/// </summary>
		public virtual int AuditUser
		{
			get
			{
				if (CanAutoLoad("AUDITUSERKEY"))
					this.LoadByKey();
				return _detailBaseData.AUDITUSERKEY;
			}
			set
			{   
				if (CanAutoLoad("AUDITUSERKEY"))
					this.LoadByKey();
				bool raiseEvent = false;
				if (_detailBaseData.AUDITUSERKEY != value)
				{
					_detailBaseData.SetDirty("AUDITUSERKEY");
					raiseEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_detailBaseData.SetNull("AUDITUSERKEY");
					_detailBaseData.AUDITUSERKEY = NullDefault.IntDefault;
				}
				else
				{
					_detailBaseData.SetNotNull("AUDITUSERKEY");
					_detailBaseData.AUDITUSERKEY = value;
				}
				if (raiseEvent)
					InternalOnPropertyChanged("AUDITUSERKEY", _detailBaseData.AUDITUSERKEY);
			}
		}

		/// <summary>   
		/// Gets or sets the DetailsKey property. The DetailsKey property maps to the DETAILSKEY column.
		/// </summary>
		public virtual int DetailsKey
		{
			get
			{
				return _detailBaseData.DETAILSKEY;
			}
			set
			{   
				bool notifyParent = false;
				bool raiseEvent = false;
				if (_detailBaseData.DETAILSKEY != value)
				{
					_detailBaseData.SetDirty("DETAILSKEY");
					raiseEvent = true;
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
				if (notifyParent)
					NotifyParent();
				if (raiseEvent)
					InternalOnPropertyChanged("DETAILSKEY", _detailBaseData.DETAILSKEY);
			}
		}
		#endregion

		/// <summary>   
		/// Provides access to the license name associated with this component.  
		/// </summary> 
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		#region IComponent Members
		/// <summary>   
		/// Do not use. Provides access to the data store for this component. 
		/// </summary> 
		[ClientVisibility(ClientVisibility.VisibilityLevel.Private)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return this._detailBaseData;
			}
		}
		/// <summary>   
		/// Do not use. Returns the value of the specified data member.   
		/// </summary>
		/// <param name="name">The case insensitive name of the data member whose value should be retrieved.</param> 
		/// <returns>Returns the value of the specified data member as an Object.</returns> 
		public override object GetDataValue(string name)
		{
			object oReturn = null;
			switch (name.ToUpper())
			{
				case "AUDITUSERKEY":   
					if (CanAutoLoad(name))
						this.LoadByKey();
					oReturn = _detailBaseData.AUDITUSERKEY;   
					break;
				case "DETAILSKEY":   
					oReturn = _detailBaseData.DETAILSKEY;   
					break;
				default:   
					oReturn = base.GetDataValue(name);   
					break;
			}
			return oReturn;
		}
		#region Schema	
		/// <summary>   
		/// Provides access to the schema for this component. 
		/// </summary> 
		public new static Result GetSchemaTable(out SchemaTable oTable)
		{
			return DetailBase.GetSchemaTable(out oTable);
		}

		#region IComponent Members
		/// <summary>   
		/// Do not use. Provides access to the schema for this component. 
		/// </summary> 
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return DetailBase.GetSchemaTable(out oTable);
		}
		#endregion
		#endregion

		/// <summary>   
		/// Do not use. Sets the value of a data member.    
		/// </summary>
		/// <param name="name">The case insensitive name of the data member whose value should be set.</param> 
		/// <param name="value">The new value for the specified data member.</param> 
		public override Result SetDataValue(string name, object value)
		{
			Result oResult = Result.Success;
			switch (name.ToUpper())
			{
				case "AUDITUSERKEY":   
					if (CanAutoLoad(name))
						this.LoadByKey();
					if (value is int)
					{
						if ((int)value != _detailBaseData.AUDITUSERKEY)
						{
							_detailBaseData.SetDirty("AUDITUSERKEY");
							_detailBaseData.AUDITUSERKEY = (int)value;
							InternalOnPropertyChanged("AUDITUSERKEY", _detailBaseData.AUDITUSERKEY);
						}
						if (IsEmptyValue(value))
							_detailBaseData.SetNull("AUDITUSERKEY");
						else
							_detailBaseData.SetNotNull("AUDITUSERKEY");
					}
					else
						oResult = new Result(ResultCode.ComponentErrorInvalidValue, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				case "DETAILSKEY":   
					if (value is int)
					{
						if ((int)value != _detailBaseData.DETAILSKEY)
						{
							_detailBaseData.SetDirty("DETAILSKEY");
							IsValid = false;
							IsLoaded = false;
							_detailBaseData.DETAILSKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("DETAILSKEY", _detailBaseData.DETAILSKEY);
						}
						if (IsEmptyValue(value))
							_detailBaseData.SetNull("DETAILSKEY");
						else
							_detailBaseData.SetNotNull("DETAILSKEY");
					}
					else
						oResult = new Result(ResultCode.ComponentErrorInvalidValue, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					break;
				default:
					oResult = base.SetDataValue(name, value);
					break;
			}
			return oResult;
		}

		/// <summary>   
		/// Loads the entire component with its default values. 
		/// </summary> 
		public override void SetDefaultValues()
		{
			this._detailBaseData.ADDBY = NullDefault.StringDefault;
			this._detailBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			this._detailBaseData.AUDITUSERKEY = NullDefault.IntDefault;
			this._detailBaseData.DETAILSKEY = NullDefault.IntDefault;
			this._detailBaseData.LOGINTIME = NullDefault.DateTimeDefault;
			this._detailBaseData.LOGOUTTIME = NullDefault.DateTimeDefault;
			this._detailBaseData.MODBY = NullDefault.StringDefault;
			this._detailBaseData.MODDTTM = NullDefault.DateTimeDefault;
			base.SetDefaultValues();
		}

		#endregion
	}
}
