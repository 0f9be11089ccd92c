using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.AccessControl;

namespace Welririx.Core.License
{
	/// <summary>
	///  'UserLicense' component base class.
	/// </summary>
	/// <remarks>
	/// </remarks>
	[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public abstract class UserLicenseBase : LinkComponent, IUserLicenseBase
	{
		/// <summary>
		/// 'UserLicenseBaseData' is the base class that holds the component's column-attribute
		/// data values (which are defined in the database and hold the
		/// attributes of the component).
		/// </summary>
		/// <remarks>
		/// </remarks>
		[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public class UserLicenseBaseData : ComponentData<UserLicenseBaseData>
		{
            /// <summary>
            /// The 'ADDBY' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public string                                 ADDBY;

            /// <summary>
            /// The 'ADDDTTM' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public DateTime                               ADDDTTM;

            /// <summary>
            /// The 'ENCRYPTCONTENT' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public string                                 ENCRYPTCONTENT;

            /// <summary>
            /// The 'LICENSEKEY' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public int                                    LICENSEKEY;

            /// <summary>
            /// The 'MODBY' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public string                                 MODBY;

            /// <summary>
            /// The 'MODDTTM' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public DateTime                               MODDTTM;

            /// <summary>
            /// The 'USRKEY' column attribute value.
            /// </summary>
            /// <remarks>
            /// </remarks>
            public int                                    USRKEY;

			/// <summary>
			///  Constructor.
			/// </summary>
			/// <remarks>
			/// </remarks>
			public UserLicenseBaseData() :  base (7) 
			{
			}

			/// <summary>
			/// Gets the column index based on a column's name.
			/// </summary>
			/// <remarks>
			/// </remarks>
			public override int GetColumnIndex(string name)
			{
				int                   iColIndex = -1;

				// First determine which column the client is referring to.
				switch( name.ToUpper() )
				{
					case "ADDBY":
						iColIndex = 0;
						break;
		        	case "ADDDTTM":
						iColIndex = 1;
						break;
		        	case "ENCRYPTCONTENT":
						iColIndex = 2;
						break;
		        	case "LICENSEKEY":
						iColIndex = 3;
						break;
		        	case "MODBY":
						iColIndex = 4;
						break;
		        	case "MODDTTM":
						iColIndex = 5;
						break;
		        	case "USRKEY":
						iColIndex = 6;
						break;
				}
				return iColIndex;
			}

			/// <summary>
			/// Copy one data object to another.
			/// </summary>
			/// <remarks>
			/// </remarks>
			protected override void Copy(UserLicenseBaseData from, UserLicenseBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.ENCRYPTCONTENT = from.ENCRYPTCONTENT;
				to.LICENSEKEY = from.LICENSEKEY;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.USRKEY = from.USRKEY;
			}
		}

        /// <summary>
        ///  The shared schema table for this class.
        /// </summary>
        protected static    SchemaTable              m_SchemaTable;

        /// <summary>
        ///  This holds the component's data values.  It should be handed off when the object is created.
        /// </summary>
        /// <remarks>
        /// </remarks>
        private             UserLicenseBaseData      _userLicenseBaseData = new UserLicenseBaseData();

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public UserLicenseBase() 
		{
            m_sTableName = "USERLICENSE";
            KeyColumns.Add(new DBRef(m_sTableName, "USRKEY"));
            KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
            ParentLinkages.Add(new DBParentLinkage("USRKEY", "USRKEY", "ZACCUSR"));
            ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			SetDefaultValues();
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public UserLicenseBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
            m_sTableName = "USERLICENSE";
            KeyColumns.Add(new DBRef(m_sTableName, "USRKEY"));
            KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
            ParentLinkages.Add(new DBParentLinkage("USRKEY", "USRKEY", "ZACCUSR"));
            ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			SetDefaultValues();
		}

#region Component/Column Attribute Properties

#region AccessUser - USRKEY
        /// <summary>
        /// Gets or sets the 'AccessUser' object.
        /// </summary>
        /// <remarks>
        /// 'AccessUser' property row attribute values are loaded from the database when first accessed.
        /// </remarks>
        public virtual IAccessUser AccessUser
        {
            get
            {
                Result oResult = null;
                IComponent oComponent = null; // We'll be receiving a boxed type.

                // Need to apply default key values for certain keys that
				// were not provided.
                if ( _userLicenseBaseData.USRKEY == NullDefault.IntDefault )
                {
                    _userLicenseBaseData.USRKEY = 1;
                    _userLicenseBaseData.SetNotNull("USRKEY");
                }
                oResult = GetChild("Welririx.Core.AccessControl.AccessUser", "AccessUser", ref oComponent, true);
                if ( oResult[0].Code == NewChildCode )
                {
                    // This component was not loaded using a key AND we're creating a new child...
                    ((IAccessUser)oComponent).UserKey = _userLicenseBaseData.USRKEY;
                }
                else if ( oComponent != null )
                {
                    _userLicenseBaseData.USRKEY = ((IAccessUser)oComponent).UserKey;

					// Notify listeners the column attribute value changed.
					InternalOnPropertyChanged("USRKEY", _userLicenseBaseData.USRKEY);
                }
                return ((IAccessUser)oComponent);
            }
            set
            {
                bool bFireParentNotifyEvent = false;
				bool bFireChangedEvent = false;

                // Set the component's state to 'Dirty'.
                if ( ( value == null && _userLicenseBaseData.USRKEY != NullDefault.IntDefault ) || 
					 ( value != null && _userLicenseBaseData.USRKEY != value.UserKey) )
                {
                    _userLicenseBaseData.SetDirty("USRKEY");
					bFireChangedEvent = true;
                    // Mark component as out of date.  Revalidation will be required.
                    IsValid = false;
                    // Mark the component as not loaded, so that we can load it if required.
                    IsLoaded = false;
                    // If we've been loaded, and aren't the null-rec, then tell our parents
                    // that we're getting ready to save some data.
                    bFireParentNotifyEvent = true;
                }
                if ( value == null || value.UserKey == 0 )
                {
                    RemoveChild("Welririx.Core.AccessControl.AccessUser", "AccessUser");
                    _userLicenseBaseData.USRKEY = 1;
                }
                else
                {
                    SetChild("Welririx.Core.AccessControl.AccessUser", "AccessUser", value);
                    _userLicenseBaseData.USRKEY = value.UserKey;
                }
				_userLicenseBaseData.SetNotNull("USRKEY");
                if ( bFireParentNotifyEvent )
                {
                    NotifyParent();
                }
				if (bFireChangedEvent)
				{
					// Notify listeners the column attribute value changed.
					InternalOnPropertyChanged("USRKEY", _userLicenseBaseData.USRKEY);
				}
            }
        }
#endregion
#region EncryptedContent - ENCRYPTCONTENT
        /// <summary>
        /// Gets or sets the 'EncryptedContent' property.
        /// </summary>
        /// <remarks>
        /// After a component is loaded, the 'EncryptedContent' property is initialized with the data
        /// from column 'ENCRYPTCONTENT' of table 'USERLICENSE'.
        /// </remarks>
        public virtual string EncryptedContent
        {
            get
            {
                // Make sure our data is loaded.
                if ( CanAutoLoad("ENCRYPTCONTENT") )
                {
                    LoadByKey();
                }
                return _userLicenseBaseData.ENCRYPTCONTENT;
            }
            set
            {
                // Make sure our data is loaded.
                if ( CanAutoLoad("ENCRYPTCONTENT") )
                {
                    LoadByKey();
                }
                bool bFireChangedEvent = false;
				if (_userLicenseBaseData.ENCRYPTCONTENT != value)
                {
					// Set the component's state to 'Dirty'.
                    _userLicenseBaseData.SetDirty("ENCRYPTCONTENT");
					bFireChangedEvent = true;
                }
                // Set to null?
                if ( IsEmptyValue(value) )
                {
                    _userLicenseBaseData.SetNull("ENCRYPTCONTENT");
					// Change to NullDefault.  For string-typed properties, this
					// will really set it to 'null'.
					_userLicenseBaseData.ENCRYPTCONTENT = NullDefault.StringDefault;
                }
                else
                {
                    _userLicenseBaseData.SetNotNull("ENCRYPTCONTENT");
					_userLicenseBaseData.ENCRYPTCONTENT = value;
                }

				if (bFireChangedEvent)
				{
					// Notify listeners the column attribute value changed.
					InternalOnPropertyChanged("ENCRYPTCONTENT", _userLicenseBaseData.ENCRYPTCONTENT);
				}
            }
        }
#endregion
#region License - LICENSEKEY
        /// <summary>
        /// Gets or sets the 'License' object.
        /// </summary>
        /// <remarks>
        /// 'License' property row attribute values are loaded from the database when first accessed.
        /// </remarks>
        public virtual IPurchasedLicense License
        {
            get
            {
                Result oResult = null;
                IComponent oComponent = null; // We'll be receiving a boxed type.

                if ( _userLicenseBaseData.LICENSEKEY == NullDefault.IntDefault && IsValidating )
                {
                    oResult = GetChild("Welririx.Core.License.PurchasedLicense", "License", ref oComponent, false);
                }
                else
                {
                    oResult = GetChild("Welririx.Core.License.PurchasedLicense", "License", ref oComponent, true);
                }
                if ( oResult[0].Code == NewChildCode )
                {
                    // This component was not loaded using a key AND we're creating a new child...
                    ((IPurchasedLicense)oComponent).LicenseKey = _userLicenseBaseData.LICENSEKEY;
                }
                else if ( oComponent == null )
                {
					if (!IsValidating)
					{
						_userLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
					}
                }
                else
                {
                    _userLicenseBaseData.LICENSEKEY = ((IPurchasedLicense)oComponent).LicenseKey;

					// Notify listeners the column attribute value changed.
					InternalOnPropertyChanged("LICENSEKEY", _userLicenseBaseData.LICENSEKEY);
                }
                return ((IPurchasedLicense)oComponent);
            }
            set
            {
                bool bFireParentNotifyEvent = false;
				bool bFireChangedEvent = false;

                // Set the component's state to 'Dirty'.
                if ( ( value == null && _userLicenseBaseData.LICENSEKEY != NullDefault.IntDefault ) || 
					 ( value != null && _userLicenseBaseData.LICENSEKEY != value.LicenseKey) )
                {
                    _userLicenseBaseData.SetDirty("LICENSEKEY");
					bFireChangedEvent = true;
                    // Mark component as out of date.  Revalidation will be required.
                    IsValid = false;
                    // Mark the component as not loaded, so that we can load it if required.
                    IsLoaded = false;
                    // If we've been loaded, and aren't the null-rec, then tell our parents
                    // that we're getting ready to save some data.
                    bFireParentNotifyEvent = true;
                }
                if ( value == null || value.LicenseKey == 0 )
                {
                    RemoveChild("Welririx.Core.License.PurchasedLicense", "License");
                    _userLicenseBaseData.LICENSEKEY = 0;
                    _userLicenseBaseData.SetNull("LICENSEKEY");
                }
                else
                {
                    SetChild("Welririx.Core.License.PurchasedLicense", "License", value);
                    _userLicenseBaseData.LICENSEKEY = value.LicenseKey;
                    _userLicenseBaseData.SetNotNull("LICENSEKEY");
                }
                if ( bFireParentNotifyEvent )
                {
                    NotifyParent();
                }
				if (bFireChangedEvent)
				{
					// Notify listeners the column attribute value changed.
					InternalOnPropertyChanged("LICENSEKEY", _userLicenseBaseData.LICENSEKEY);
				}
            }
        }
#endregion

#endregion // Column Attributes

		/// <summary>
		///  Gets the system license required by this component.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Create an EntityManager.  The GetSchemaTable() is called and a schemaTable passed in.
		/// </summary>
		/// <remarks>
		/// Components derived from this base class need a schemaTable.
		/// Subclasses should provide a GetSchemaTable() method:
		///		<code>
		/// 	public virtual Result GetSchemaTable (out SchemaTable schemaTable)
		/// 	{
		/// 		return UserLicenseBase.GetSchemaTable (out schemaTable);
		/// 	}
		///		</code>
		/// </remarks>
		/// <seealso cref="Welririx.Core.WebControls.EntityLink">EntityLink</seealso>
		/// <seealso cref="Welririx.Core.Business.Component.GetTheSchemaTable">GetTheSchemaTable</seealso>
		protected override Result GetTheSchemaTable (out SchemaTable oTable)
		{
			Result                 oResult = Result.Success;
			oTable = null;

            oResult = GetSchemaTable(out oTable);
            if ( oResult.IsSuccess )
            {
                oResult = AppendParentClassColumnsToSchema(ref oTable);
            }
            return oResult;
		}

		/// <summary>
		///  Check whether the component's required Non-Key Objects are set.
		/// </summary>
		/// <remarks>
		/// </remarks>
		protected override Result CheckAllRequired()
		{
            Result                  oResult = Result.Success;
            Result                  oSubResult = Result.Success;
            oResult = base.CheckAllRequired();
            if ( AccessUser != null )
            {
                oSubResult = AccessUser.CheckRequiredIDs();
            }
            if (AccessUser == null || AccessUser.IsNullRec || IsNull("USRKEY") || !oSubResult.IsSuccess)
            {
                oResult = oResult.Add(oSubResult);
                oResult = oResult.Add(
                    new Result(
                        2998003,
                        ResultSeverity.Error,
                        LoadLocalString("Component_ErrorRequired", "" + "AccessUser", "UserLicense"
                        )));
            }
            if (IsNull("ENCRYPTCONTENT") )
            {
                oResult = oResult.Add(
                    new Result(
                        2998000,
                        ResultSeverity.Error,
                        LoadLocalString("Component_ErrorRequired", "" + "EncryptedContent", "UserLicense"
                        )));
            }
            if ( License != null )
            {
                oSubResult = License.CheckRequiredIDs();
            }
            if (License == null || License.IsNullRec || IsNull("LICENSEKEY") || !oSubResult.IsSuccess)
            {
                oResult = oResult.Add(oSubResult);
                oResult = oResult.Add(
                    new Result(
                        2998001,
                        ResultSeverity.Error,
                        LoadLocalString("Component_ErrorRequired", "" + "License", "UserLicense"
                        )));
            }
			return oResult;
		}

		/// <summary>
		///  Check whether the component's child record(s), if any, exist in the database and are effective.
		/// </summary>
		/// <remarks>
		/// </remarks>
		protected override Result CheckChildrenInDatabase()
		{
            Result                  oResult = Result.Success;
            Result                  oSubResult = Result.Success;
            oResult = base.CheckChildrenInDatabase();
            if ( AccessUser != null )
            {
                oSubResult = AccessUser.CheckInDatabase();
                if ( !oSubResult.IsSuccess )
                {
                    oResult = oResult.Add(
                        new Result(
                            2998004,
                            ResultSeverity.Error,
                            LoadLocalString("Component_ErrorInvalidRecord", "AccessUser"
                            )));
                    oResult = oResult.Add(oSubResult);
                }
                else if ( IsDirty("USRKEY") && !AccessUser.IsEffective && ((IReadOnlyComponent)AccessUser).IsLoaded )
                {
                    oResult = oResult.Add(
                        new Result(
                            (int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE,
                            ResultSeverity.Error,
                            LoadLocalString("Component_ErrorNotEffective", "AccessUser"
                            )));
                }
                else 
                {
                    // We do this here to allow the parent classes to update
                    // data in the child's lookup columns.
                    AccessUser = AccessUser;  
                }
            }
            if ( License != null )
            {
                oSubResult = License.CheckInDatabase();
                if ( !oSubResult.IsSuccess )
                {
                    oResult = oResult.Add(
                        new Result(
                            2998002,
                            ResultSeverity.Error,
                            LoadLocalString("Component_ErrorInvalidRecord", "License"
                            )));
                    oResult = oResult.Add(oSubResult);
                }
                else if ( IsDirty("LICENSEKEY") && !License.IsEffective && License.IsLoaded )
                {
                    oResult = oResult.Add(
                        new Result(
                            (int)BusinessLogicResultCodes.PARENT_NOT_EFFECTIVE,
                            ResultSeverity.Error,
                            LoadLocalString("Component_ErrorNotEffective", "License"
                            )));
                }
                else 
                {
                    // We do this here to allow the parent classes to update
                    // data in the child's lookup columns.
                    License = License;  
                }
            }
			return oResult;
		}

		/// <summary>
		///  Return the base data if requested as a Component Data class.
		/// </summary>
		/// <remarks>
		/// </remarks>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Core)]
        public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _userLicenseBaseData;
			}
		}
                
		/// <summary>
		/// Sets the value of a name/value pair in the class.
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <seealso cref="Welririx.Core.Business.IComponent#SetDataValue(String,Object)">IComponent.SetDataValue</seealso>
		public override Result SetDataValue(string name, object value)
		{
			Result                  oResult = Result.Success;

			switch (name.ToUpper())
			{
				case "ADDBY":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
					if (value is string)
					{
						if ((string)value != _userLicenseBaseData.ADDBY)
						{
							_userLicenseBaseData.SetDirty("ADDBY");
						    _userLicenseBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _userLicenseBaseData.ADDBY);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("ADDBY");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("ADDBY");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.String", Convert.ToString(value)));
					}
                    break;
                
				case "ADDDTTM":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
					if (value is DateTime)
					{
						if ((DateTime)value != _userLicenseBaseData.ADDDTTM)
						{
							_userLicenseBaseData.SetDirty("ADDDTTM");
						    _userLicenseBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _userLicenseBaseData.ADDDTTM);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("ADDDTTM");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.DateTime", Convert.ToString(value)));
					}
                    break;
                
				case "ENCRYPTCONTENT":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
					if (value is string)
					{
						if ((string)value != _userLicenseBaseData.ENCRYPTCONTENT)
						{
							_userLicenseBaseData.SetDirty("ENCRYPTCONTENT");
						    _userLicenseBaseData.ENCRYPTCONTENT = (string)value;
							InternalOnPropertyChanged("ENCRYPTCONTENT", _userLicenseBaseData.ENCRYPTCONTENT);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("ENCRYPTCONTENT");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("ENCRYPTCONTENT");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.String", Convert.ToString(value)));
					}
                    break;
                
				case "LICENSEKEY":
					if (value is int)
					{
						if ((int)value != _userLicenseBaseData.LICENSEKEY)
						{
							_userLicenseBaseData.SetDirty("LICENSEKEY");
							// Mark component as out of date.  Revalidation will be required.
							IsValid = false;
							// Mark the component as not loaded, so that we can load it if required.
							IsLoaded = false;
						    _userLicenseBaseData.LICENSEKEY = (int)value;
                            // Tell our parents that we're getting ready to
                            // save some data.
                            NotifyParent();
							InternalOnPropertyChanged("LICENSEKEY", _userLicenseBaseData.LICENSEKEY);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("LICENSEKEY");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("LICENSEKEY");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.Int32", Convert.ToString(value)));
					}
                    break;
                
				case "MODBY":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
					if (value is string)
					{
						if ((string)value != _userLicenseBaseData.MODBY)
						{
							_userLicenseBaseData.SetDirty("MODBY");
						    _userLicenseBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _userLicenseBaseData.MODBY);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("MODBY");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("MODBY");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.String", Convert.ToString(value)));
					}
                    break;
                
				case "MODDTTM":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
					if (value is DateTime)
					{
						if ((DateTime)value != _userLicenseBaseData.MODDTTM)
						{
							_userLicenseBaseData.SetDirty("MODDTTM");
						    _userLicenseBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _userLicenseBaseData.MODDTTM);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("MODDTTM");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("MODDTTM");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.DateTime", Convert.ToString(value)));
					}
                    break;
                
				case "USRKEY":
					if (value is int)
					{
						if ((int)value != _userLicenseBaseData.USRKEY)
						{
							_userLicenseBaseData.SetDirty("USRKEY");
							// Mark component as out of date.  Revalidation will be required.
							IsValid = false;
							// Mark the component as not loaded, so that we can load it if required.
							IsLoaded = false;
						    _userLicenseBaseData.USRKEY = (int)value;
                            // Tell our parents that we're getting ready to
                            // save some data.
                            NotifyParent();
							InternalOnPropertyChanged("USRKEY", _userLicenseBaseData.USRKEY);
						}
						if (IsEmptyValue(value))
						{
							_userLicenseBaseData.SetNull("USRKEY");
						}
						else
						{
							_userLicenseBaseData.SetNotNull("USRKEY");
						}
                    }
					else
					{
						oResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, 
							ResultSeverity.Warning,
							LoadLocalString("Component_ErrorInvalidValue", name, 
							"System.Int32", Convert.ToString(value)));
					}
                    break;
                
				default:
					oResult = base.SetDataValue(name, value);
                    break;
			}
			return oResult;
		}

		/// <summary>
		/// Returns the value of a data element, by name.  In other words, provides a
		/// way to access an element of the class data without knowing its name at
		/// compile time.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public override object GetDataValue(string name)
		{
			object                  oValue;

			switch (name.ToUpper())
			{
				case "ADDBY":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
                    oValue = _userLicenseBaseData.ADDBY;
                    break;
                
				case "ADDDTTM":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
                    oValue = _userLicenseBaseData.ADDDTTM;
                    break;
                
				case "ENCRYPTCONTENT":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
                    oValue = _userLicenseBaseData.ENCRYPTCONTENT;
                    break;
                
				case "LICENSEKEY":
                    oValue = _userLicenseBaseData.LICENSEKEY;
                    break;
                
				case "MODBY":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
                    oValue = _userLicenseBaseData.MODBY;
                    break;
                
				case "MODDTTM":
                    // Make sure our data is loaded.
                    if ( CanAutoLoad(name) )
                    {
                        LoadByKey();
                    }
                    oValue = _userLicenseBaseData.MODDTTM;
                    break;
                
				case "USRKEY":
                    oValue = _userLicenseBaseData.USRKEY;
                    break;
                
				default:
                    oValue = base.GetDataValue(name);
                    break;
			}
			return oValue;
		}


		/// <summary>
		///  Gets the foreign key relations.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public static Result GetFKRelationships (ref RelationPool oFKRelationships)
		{
			Result                 oResult = Result.Success;

            if (!oFKRelationships.ContainsKey("FK_USERLICENSE_21"))
            {
                CRelation oRelationship = new CRelation();
                oRelationship.Name                             = "FK_USERLICENSE_2";
                oRelationship.FromProdFamAndTable              = "Core.License.USERLICENSE";
                oRelationship.FromKey                          = "USRKEY";
                oRelationship.ToProdFamAndTable                = "Core.AccessControl.ZACCUSR";
                oRelationship.ToKey                            = "USRKEY";
                oRelationship.CommonID                         = "UserLicenseFK2";

                oFKRelationships.Add("FK_USERLICENSE_21", oRelationship);
            }
            if (!oFKRelationships.ContainsKey("FK_USERLICENSE_11"))
            {
                CRelation oRelationship = new CRelation();
                oRelationship.Name                             = "FK_USERLICENSE_1";
                oRelationship.FromProdFamAndTable              = "Core.License.USERLICENSE";
                oRelationship.FromKey                          = "LICENSEKEY";
                oRelationship.ToProdFamAndTable                = "Core.License.LICENSE";
                oRelationship.ToKey                            = "LICENSEKEY";
                oRelationship.CommonID                         = "UserLicenseFK1";

                oFKRelationships.Add("FK_USERLICENSE_11", oRelationship);
            }
			return oResult;
		}

		/// <summary>
		///  Gets the shared schema table for this class, and initializes it, if it hasn't been.
		/// </summary>
		/// <remarks>
		/// </remarks>
		private static object m_SchemaTableSync = new object();
		public static Result GetSchemaTable (out SchemaTable oTable)
		{
			Result                  oResult = Result.Success;
            if ( m_SchemaTable == null )
            {
                lock( m_SchemaTableSync )
                {
                    if ( m_SchemaTable == null )
                    {
                        // This creates the SchemaTable object.
                        oTable = new SchemaTable();
                        oTable.Name = "USERLICENSE";
                        oTable.Owner = "Core_License";
                        oTable.CommonID = "UserLicense";
                        oTable.ProductFamily = "Core.License";
                        oTable.HasNullRec = false;
                        oTable.Moniker = "Welririx.Core.License.UserLicense";
                        oTable.TableType = TableType.User;
                        // 'USRKEY'
                        SchemaColumn oColumn = new SchemaColumn();
                        oColumn.Name = "USRKEY"; 
                        oColumn.CommonID = "AccessUser"; 
                        oColumn.DataType = "I"; // Integer
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 0;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
                        oColumn.FKey = "Core.AccessControl.ZACCUSR"; 
                        oColumn.FKeyAsCommonID = "Core.AccessControl.AccessUser"; 
						oColumn.FKeyColName = "USRKEY";
 						oColumn.Key = "PRIMARY";
                        oTable.PrimaryKeyColl.Add("USRKEY");
                        oTable.Columns.Add("USRKEY", oColumn);

                        // 'ADDBY'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "ADDBY"; 
                        oColumn.CommonID = "AddedBy"; 
                        oColumn.DataType = "V"; // String
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 30;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
 						oTable.Columns.Add("ADDBY", oColumn);

                        // 'ADDDTTM'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "ADDDTTM"; 
                        oColumn.CommonID = "AddedDateTime"; 
                        oColumn.DataType = "T"; // DateTime
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 0;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = "GETDATE()"; 
                        oColumn.HasCheckConstraint = false;
 						oTable.Columns.Add("ADDDTTM", oColumn);

                        // 'ENCRYPTCONTENT'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "ENCRYPTCONTENT"; 
                        oColumn.CommonID = "EncryptedContent"; 
                        oColumn.DataType = "V"; // String
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 500;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
 						oTable.Columns.Add("ENCRYPTCONTENT", oColumn);

                        // 'MODBY'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "MODBY"; 
                        oColumn.CommonID = "LastModifiedBy"; 
                        oColumn.DataType = "V"; // String
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 30;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
 						oTable.Columns.Add("MODBY", oColumn);

                        // 'MODDTTM'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "MODDTTM"; 
                        oColumn.CommonID = "LastModifiedDateTime"; 
                        oColumn.DataType = "T"; // DateTime
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 0;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
 						oTable.Columns.Add("MODDTTM", oColumn);

                        // 'LICENSEKEY'
                        oColumn = new SchemaColumn();
                        oColumn.Name = "LICENSEKEY"; 
                        oColumn.CommonID = "License"; 
                        oColumn.DataType = "I"; // Integer
                        oColumn.ParentObject = oTable;
                        oColumn.Length = 0;
                        oColumn.UseSearchOrder = 0;
                        oColumn.ShowSearchOrder = 0; 
                        oColumn.DefaultValue = ""; 
                        oColumn.HasCheckConstraint = false;
                        oColumn.FKey = "Core.License.LICENSE"; 
                        oColumn.FKeyAsCommonID = "Core.License.PurchasedLicense"; 
						oColumn.FKeyColName = "LICENSEKEY";
 						oColumn.Key = "PRIMARY";
                        oTable.PrimaryKeyColl.Add("LICENSEKEY");
                        oTable.Columns.Add("LICENSEKEY", oColumn);

                        // Save a copy of the schema table so we don't have to recalculate it.
                        m_SchemaTable = oTable;
                    }
                }
            }
            oTable = m_SchemaTable;
			return oResult;
		}

		/// <summary>
		/// Returns the name of the table that holds the data for the child collection with the
		/// specified common ID (not the component moniker).
		/// </summary>
		/// <remarks>
		/// </remarks>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
            return null;
		} // End of GetTableNameOfChildCollection()


		/// <summary>
		///  Sets all the default values of the class's database values.
		/// </summary>
		/// <remarks>
		/// </remarks>
		public override void SetDefaultValues ()
		{
            this._userLicenseBaseData.ADDBY = NullDefault.StringDefault;

            this._userLicenseBaseData.ADDDTTM = NullDefault.DateTimeDefault;

            this._userLicenseBaseData.ENCRYPTCONTENT = NullDefault.StringDefault;

            this._userLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;

            this._userLicenseBaseData.MODBY = NullDefault.StringDefault;

            this._userLicenseBaseData.MODDTTM = NullDefault.DateTimeDefault;

            this._userLicenseBaseData.USRKEY = NullDefault.IntDefault;

			base.SetDefaultValues();
		}

	} // End of UserLicenseBase class
} // End of namespace
