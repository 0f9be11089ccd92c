using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Business;

    namespace Welririx.Core.License
{
    [GeneratedCode("Example Code Generator Rev 8.4.0.0","8.4.0.0")]
    public class PurchasedLicenseCollectionBase : ComponentCollection, IPurchasedLicenseCollectionBase
    {
        private PurchasedLicenseBase.PurchasedLicenseBaseData _purchasedLicenseBaseData = new PurchasedLicenseBase.PurchasedLicenseBaseData();

        ///<summary>
        /// Constructor
        ///</summary>
        public PurchasedLicenseCollectionBase() : base()
        {
            m_sTableName = "LICENSE";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSEKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSENAME"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSETYPE"));
            SetDefaultValues();
        }
        
        /// <summary>
        /// For serialization
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
		public PurchasedLicenseCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
       {
            m_sTableName = "LICENSE";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSEKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSENAME"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSETYPE"));
            SetDefaultValues();
        }

        //Moniker for the ComponentCollection Class
        protected override string ChildMoniker
        {
            get  { 
                return "Welririx.Core.License.PurchasedLicense"; 
            }
        }

        public virtual int LicenseKey
        {
            //Key Column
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
                    _purchasedLicenseBaseData.LICENSEKEY = NullDefault.IntDefault ;
                }
                else
                {
                    _purchasedLicenseBaseData.SetNotNull("LICENSEKEY");
                    _purchasedLicenseBaseData.LICENSEKEY = value;
                }
                if(notifyParent)
                {
                    NotifyParent();
                }
                if(notifyChange)
                {
                    InternalOnPropertyChanged("LICENSEKEY", _purchasedLicenseBaseData.LICENSEKEY);
                }
            }
            get
            {
                return _purchasedLicenseBaseData.LICENSEKEY;
            }
        }

		/// <summary>
		/// The license key name this component requires; none.
		/// </summary>
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Underlying Data store for the object.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Minimum)]
		public override IComponentData UnderlyingDataStore
		{
			get{ return _purchasedLicenseBaseData; }
		}

        /// <summary>
        /// Get a property by entering the name.
        /// </summary>
        public override object GetDataValue(string name)
        {
            object objectToReturn = null;
            switch (name.ToUpper())
            {
			case "LICENSEKEY":
				objectToReturn = _purchasedLicenseBaseData.LICENSEKEY;
				break;
            default:
                objectToReturn = base.GetDataValue(name);
                break;
            }
            return objectToReturn;
        }

        /// <summary>
        /// Get the schema table for the object.
        /// </summary>
        /// <param name="oTable">class returned as reference.</param>
        /// <returns>Success</returns>
        public static new Result GetSchemaTable(out SchemaTable oTable)
        {
            return PurchasedLicenseBase.GetSchemaTable(out oTable);
        }

        ///<summary>
        /// GetTheSchemaTable
        ///</summary>
        ///<param name="oTable">Schema out parameter</param>
        ///<returns>Result</returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return PurchasedLicenseBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Set a property by name.
        /// </summary>
        public override Result SetDataValue(string name, object value)
        {
            Result res = Result.Success;
            switch (name.ToUpper())
            {
			case "LICENSEKEY":
				if (value is int) {
					if (((int) value) != _purchasedLicenseBaseData.LICENSEKEY){
						_purchasedLicenseBaseData.SetDirty("LICENSEKEY");
						IsValid = false;
						IsLoaded = false;
						_purchasedLicenseBaseData.LICENSEKEY = (int) value;
						NotifyParent();
						InternalOnPropertyChanged("LICENSEKEY", _purchasedLicenseBaseData.LICENSEKEY);
					}
					if (IsEmptyValue(value)) 
					{
						_purchasedLicenseBaseData.SetNull("LICENSEKEY");   
					}
					else
					{
						_purchasedLicenseBaseData.SetNotNull("LICENSEKEY");   
					}
				} else {
					res = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
				}
				break;
            default:
                res = base.SetDataValue(name, value);
                break;
            }
            return res;
        }

        /// <summary>
        /// To set default values.
        /// </summary>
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
	}
}
