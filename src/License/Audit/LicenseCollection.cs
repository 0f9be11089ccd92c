using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.License.Audit {
    [GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class LicenseCollectionBase : ComponentCollection, ILicenseCollectionBase {
        private LicenseBase.LicenseBaseData _licenseBaseData = new LicenseBase.LicenseBaseData();

        public LicenseCollectionBase() {
            m_sTableName = "Licenses";
            KeyColumns.Add(new DBRef(m_sTableName, "LICENSESKEY"));
            ParentLinkages.Add(new DBParentLinkage("AUDITDETAILKEY", "DETAILSKEY", "Details"));
            SetDefaultValues();
        }

        public LicenseCollectionBase(SerializationInfo info, StreamingContext context)
            : base(info, context) {
            m_sTableName = "Licenses";
            KeyColumns.Add(new DBRef(m_sTableName, "LICENSESKEY"));
            ParentLinkages.Add(new DBParentLinkage("AUDITDETAILKEY", "DETAILSKEY", "Details"));
            SetDefaultValues();
        }

        protected override string ChildMoniker {
            get { return "Welririx.Core.License.Audit.License"; }
        }

        public virtual int Detail {
            get {
                if (CanAutoLoad("AUDITDETAILKEY")) { LoadByKey(); }
                return _licenseBaseData.AUDITDETAILKEY;
            }
            set {
                if (CanAutoLoad("AUDITDETAILKEY")) { LoadByKey(); }
                bool isChanged = false;
                if (_licenseBaseData.AUDITDETAILKEY != value) {
                    _licenseBaseData.SetDirty("AUDITDETAILKEY");
                    isChanged = true;
                }
                if (Component.IsEmptyValue(value)) {
                    _licenseBaseData.SetNull("AUDITDETAILKEY");
                    _licenseBaseData.AUDITDETAILKEY = NullDefault.IntDefault;
                }
                else {
                    _licenseBaseData.SetNotNull("AUDITDETAILKEY");
                    _licenseBaseData.AUDITDETAILKEY = value;
                }
                if (isChanged) { InternalOnPropertyChanged("AUDITDETAILKEY", _licenseBaseData.AUDITDETAILKEY); }
            }
        }

        public virtual int LicenseKey {
            get { return _licenseBaseData.LICENSESKEY; }
            set {
                bool isChanged = false;
                bool needsNotify = false;
                if (_licenseBaseData.LICENSESKEY != value) {
                    _licenseBaseData.SetDirty("LICENSESKEY");
                    needsNotify = true;
                    IsValid = false;
                    IsLoaded = false;
                    isChanged = true;
                }
                if (Component.IsEmptyValue(value)) {
                    _licenseBaseData.SetNull("LICENSESKEY");
                    _licenseBaseData.LICENSESKEY = NullDefault.IntDefault;
                }
                else {
                    _licenseBaseData.SetNotNull("LICENSESKEY");
                    _licenseBaseData.LICENSESKEY = value;
                }
                if (isChanged) { NotifyParent(); }
                if (needsNotify) { InternalOnPropertyChanged("LICENSESKEY", _licenseBaseData.LICENSESKEY); }
            }
        }

        public override string SystemLicense {
            get { return ""; }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.Private)]
        public override IComponentData UnderlyingDataStore {
            get { return _licenseBaseData; }
        }

        public override object GetDataValue(string name) {
            object retVal = null;
            switch (name.ToUpper()) {
                case "AUDITDETAILKEY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    retVal = _licenseBaseData.AUDITDETAILKEY;
                    break;
                case "LICENSESKEY":
                    retVal = _licenseBaseData.LICENSESKEY;
                    break;
                default:
                    retVal = base.GetDataValue(name);
                    break;
            }
            return retVal;
        }

        public static Result GetSchemaTable(out SchemaTable oTable) {
            return LicenseBase.GetSchemaTable(out oTable);
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable) {
            oTable = null;
            return LicenseBase.GetSchemaTable(out oTable);
        }

        public override Result SetDataValue(string name, object value) {
            Result rc = Result.Success;
            switch (name.ToUpper()) {
                case "AUDITDETAILKEY":
                    if (CanAutoLoad(name)) { LoadByKey(); }
                    if (value is int) {
                        if ((int) value != _licenseBaseData.AUDITDETAILKEY) {
                            _licenseBaseData.SetDirty("AUDITDETAILKEY");
                            _licenseBaseData.AUDITDETAILKEY = (int) value;
                            InternalOnPropertyChanged("AUDITDETAILKEY", _licenseBaseData.AUDITDETAILKEY);
                        }
                        if (IsEmptyValue(value)) { _licenseBaseData.SetNull("AUDITDETAILKEY"); }
                        else { _licenseBaseData.SetNotNull("AUDITDETAILKEY"); }
                    }
                    else { rc = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[]{ name, "System.Int32", Convert.ToString(value)})); }
                    break;
                case "LICENSESKEY":
                    if (value is int) {
                        if ((int) value != _licenseBaseData.LICENSESKEY) {
                            _licenseBaseData.SetDirty("LICENSESKEY");
                            IsValid = false;
                            IsLoaded = false;
                            _licenseBaseData.LICENSESKEY = (int) value;
                            NotifyParent();
                            InternalOnPropertyChanged("LICENSESKEY", _licenseBaseData.LICENSESKEY);
                        }
                        if (IsEmptyValue(value)) { _licenseBaseData.SetNull("LICENSESKEY"); }
                        else { _licenseBaseData.SetNotNull("LICENSESKEY"); }
                    }
                    else { rc = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[]{ name, "System.Int32", Convert.ToString(value)})); }
                    break;
                default:
                    rc = base.SetDataValue(name, value);
                    break;
            }
            return rc;
        }

        public override void SetDefaultValues() {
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

    [Serializable]
    public class LicenseCollection : LicenseCollectionBase, ILicenseCollection {
        public LicenseCollection() {}

        public LicenseCollection(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }
}
