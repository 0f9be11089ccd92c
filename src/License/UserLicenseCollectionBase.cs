using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Localization;
using Welririx.Core.License;
using Welririx.Core.AccessControl;

namespace Welririx.Core.License
{
	/// <summary>
	/// UserLicenseCollectionBase
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Example Generator - Component Builder Rev 8.4.0.0", "8.4.0.0")]
	public class UserLicenseCollectionBase : LinkComponentCollection, IUserLicenseCollectionBase
	{
		private UserLicenseBase.UserLicenseBaseData _userLicenseBaseData
			= new UserLicenseBase.UserLicenseBaseData();

		/// <summary>
		/// A constructor for the UserLicenseCollectionBase
		/// </summary>
		public UserLicenseCollectionBase() : base()
		{
			m_sTableName = "USERLICENSE";
			KeyColumns.Add(new DBRef(m_sTableName, "USRKEY"));
			KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			ParentLinkages.Add(new DBParentLinkage("USRKEY", "USRKEY", "ZACCUSR"));
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			
			SetDefaultValues();
		}

		/// <summary>
		/// Serlization constructor used to deserialize the component members using the specified info and context.
		/// </summary>
		/// <param name="info">The <code>SerializationInfo</code> to retrieve the serialized login data from.</param>
		/// <param name="context">The <code>StreamingContext</code> from which to retrieve the info from.</param>
		public UserLicenseCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "USERLICENSE";
			KeyColumns.Add(new DBRef(m_sTableName, "USRKEY"));
			KeyColumns.Add(new DBRef(m_sTableName, "LICENSEKEY"));
			ParentLinkages.Add(new DBParentLinkage("USRKEY", "USRKEY", "ZACCUSR"));
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			
			SetDefaultValues();
		}

		/// <summary>
		/// Corresponding child class moniker for this collection of components.
		/// </summary>
		protected override string ChildMoniker
		{
			get
			{
                return "Welririx.Core.License.UserLicense";
            }
		}

		/// <summary>
		/// USRKEY
		/// </summary>
		public virtual int AccessUser
		{
			get
			{
				return _userLicenseBaseData.USRKEY;
			}
			set
			{
				bool bNotify = false;
				bool bDataChanged = false;
				if (_userLicenseBaseData.USRKEY != value)
				{
					_userLicenseBaseData.SetDirty("USRKEY");
					bDataChanged = true;
					IsValid = false;
					IsLoaded = false;
					bNotify = true;
				}
				if ( IsEmptyValue(value) )
				{
					_userLicenseBaseData.SetNull("USRKEY");
					_userLicenseBaseData.USRKEY = NullDefault.IntDefault;
				}
				else
				{
					_userLicenseBaseData.SetNotNull("USRKEY");	
					_userLicenseBaseData.USRKEY = value;
				}
				if (bNotify)
					NotifyParent();

				if( bDataChanged)
				{
					// Try to notify changes via events
					InternalOnPropertyChanged("USRKEY", _userLicenseBaseData.USRKEY);
				}
			}
		}

		/// <summary>
		/// LICENSEKEY
		/// </summary>
		public virtual int License
		{
			get
			{
				return _userLicenseBaseData.LICENSEKEY;
			}
			set
			{
				bool bNotify = false;
				bool bDataChanged = false;
				if (_userLicenseBaseData.LICENSEKEY != value)
				{
					_userLicenseBaseData.SetDirty("LICENSEKEY");
					bDataChanged = true;
					IsValid = false;
					IsLoaded = false;
					bNotify = true;
				}
				if ( IsEmptyValue(value) )
				{
					_userLicenseBaseData.SetNull("LICENSEKEY");
					_userLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
				}
				else
				{
					_userLicenseBaseData.SetNotNull("LICENSEKEY");	
					_userLicenseBaseData.LICENSEKEY = value;
				}
				if (bNotify)
					NotifyParent();

				if( bDataChanged)
				{
					// Try to notify changes via events
					InternalOnPropertyChanged("LICENSEKEY", _userLicenseBaseData.LICENSEKEY);
				}
			}
		}

		/// <summary>
		/// SystemLicense
		/// </summary>
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Override to return the underlying <see cref="IComponentData"/> the component will persist.
		/// This method applies only if the component does not override <see cref="LoadInternalNoMetaData"/>,
		/// <see cref="LoadInternal"/> and/or implement the <see cref="IPersistent"/> interface.
		/// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.EntitlementsOnly)]
        public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _userLicenseBaseData;
			}
		}

		/// <summary>
		/// Method overriden by child components to return <see cref="Welririx.Core.Business.Component.m_oData"/> object
		/// corresponding to the <paramref name="name"/>.
		/// This method is only used by the Component Generation Process.
		/// </summary>
		/// <param name="name">The name of the data object to be retrieved.</param>
		public override object GetDataValue(string name)
		{
            object val = null;
            switch (name.ToUpper())
            {

                case "LICENSEKEY":
                    val = _userLicenseBaseData.LICENSEKEY;
                    break;
                case "USRKEY":
                    val = _userLicenseBaseData.USRKEY;
                    break;

                default:
                    val = base.GetDataValue(name);
                    break;
            }

            return val;
		}

		/// <summary>
		/// Retrieves the schema for the component.
		/// </summary>
		/// <param name="oTable">Return value contains the base components Schema Table.</param>
		/// <returns>Result indicating if the attempt was successful.</returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
		{
            return UserLicenseBase.GetSchemaTable(out oTable);
		}
		
		/// <summary>
		/// Override this method to return a schema table for your component
		/// </summary>
		/// <param name="oTable">Return value contains the components Schema Table.</param>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return UserLicenseBase.GetSchemaTable(out oTable);
		}

		/// <summary>
		/// Method overriden by child components to set <see cref="Component.m_oData"/> object to <paramref name="value"/>
		/// for <paramref name="name"/>.
		/// This method is only used by the Component Generation Process.
		/// </summary>
		/// <param name="name">The name of the data object to be retrieved.</param>
		/// <param name="value">The value of the data object to be set.</param>
		/// <returns>A <code>Result</code> indicating the success or failure of the method.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result ret = Result.Success;
			switch(name.ToUpper())
			{
				case "LICENSEKEY":
				{
					if(value is System.Int32)
					{
						if ( (int)value != _userLicenseBaseData.LICENSEKEY )
						{
							_userLicenseBaseData.SetDirty("LICENSEKEY");
							IsValid = false;
							IsLoaded = false;
							_userLicenseBaseData.LICENSEKEY = (int) value;
							NotifyParent();
							InternalOnPropertyChanged("LICENSEKEY", _userLicenseBaseData.LICENSEKEY);
							
						}
						if (IsEmptyValue(value))
                            _userLicenseBaseData.SetNull("LICENSEKEY");
                        else                            _userLicenseBaseData.SetNotNull("LICENSEKEY");
                        
					}
					else
					{
						ret |= new Result(CoreResultCodes.Component_ErrorInvalidValue ,
							ResultSeverity.Critical, LoadLocalString(CoreResources.RES_Component_ErrorInvalidValue,
							new String[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
					break;
				}
				case "USRKEY":
				{
					if(value is System.Int32)
					{
						if ( (int)value != _userLicenseBaseData.USRKEY )
						{
							_userLicenseBaseData.SetDirty("USRKEY");
							IsValid = false;
							IsLoaded = false;
							_userLicenseBaseData.USRKEY = (int) value;
							NotifyParent();
							InternalOnPropertyChanged("USRKEY", _userLicenseBaseData.USRKEY);
							
						}
						if (IsEmptyValue(value))
                            _userLicenseBaseData.SetNull("USRKEY");
                        else                            _userLicenseBaseData.SetNotNull("USRKEY");
                        
					}
					else
					{
						ret |= new Result(CoreResultCodes.Component_ErrorInvalidValue ,
							ResultSeverity.Critical, LoadLocalString(CoreResources.RES_Component_ErrorInvalidValue,
							new String[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
					break;
				}
				default:
				{
					ret |= base.SetDataValue(name, value);
					break;
				}
			} // end switch
			return ret;
		}

		/// <summary>
		/// Method to reset all member values to their default values.
		/// </summary>
		public override void SetDefaultValues()
		{
			_userLicenseBaseData.ADDBY = NullDefault.StringDefault;
			_userLicenseBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_userLicenseBaseData.ENCRYPTCONTENT = NullDefault.StringDefault;
			_userLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
			_userLicenseBaseData.MODBY = NullDefault.StringDefault;
			_userLicenseBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_userLicenseBaseData.USRKEY = NullDefault.IntDefault;
			base.SetDefaultValues();
		}
	}
} // END NAMESPACE Welririx.Core.License
