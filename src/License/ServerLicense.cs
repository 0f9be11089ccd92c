using System; 
using System.Web; 
using System.Data; 
using System.Collections;
using System.CodeDom.Compiler;
using System.Security.Cryptography; 
using System.Runtime.Serialization; 
using System.Diagnostics.CodeAnalysis;
using Welririx.Core; 
using Welririx.Core.Data; 
using Welririx.Core.Business; 
using Welririx.Core.Attributes; 
using Welririx.Core.AccessControl; 
using Welririx.Core.Data.Paging; 

namespace Welririx.Core.License { 
	[Serializable]
	public class ServerLicense : ServerLicenseBase, IServerLicense {
		
		public string getEncryptStr(string serverName, int proCount, string licName, uint agencyKey) {
			string stringForHash = null;
			Result oResult;
			string contentForHash = serverName + "|" + proCount + "|" + licName;
			LicenseEncryption licenseEncription = new LicenseEncryption();
			stringForHash = licenseEncription.EncryptString(contentForHash, agencyKey, out oResult);
			return stringForHash;
		}

		[Obsolete("This method has been deprecated, use the Add method")]
        [ClientVisibility(ClientVisibility.VisibilityLevel.Protected)]
        public Result AddServerLicense(int licKey, string serverName, string licName, IAccessUser user)
		{
			return Add( licKey,  serverName,  licName,  user);
		}

		public override Result Add () 
		{
			Result myResult = Result.Success;
			myResult = base.BeginTransaction("A_1056_3012");
			if (myResult.IsSuccess == false)
				return myResult;
			try
			{
				myResult = base.AddInternal();

				if (myResult.IsSuccess)
				{
					myResult = base.CommitTransaction("A_1056_3012");
				}
				else
				{
					myResult += base.RollBackTransaction("A_1056_3012");
				}
			}
			catch (Exception exc) { myResult += base.RollBackTransaction("A_1056_3012"); myResult += new Result(ResultCode.ExceptionAdding, ResultSeverity.Error, exc); }
			return myResult; 
		}

		public Result Add(int licKey, string serverName, string licName, IAccessUser user)
		{
			Result myResult = Result.Success;
			
			Hashtable mylicenseTable = user.GetPurchasedServerLicListByID();
			if (mylicenseTable.ContainsKey(licKey)) {
				ILicenseStructure myLicenseInfo = (ILicenseStructure)mylicenseTable[licKey];
				
				int cnt = 0;
				IServerLicenseCollection lCol = new ServerLicenseCollection();
                myResult += lCol.GetNumberOfUsedLicense(user.GetProvider(), licKey, out cnt);

				int remainingLic = myLicenseInfo.NumberLicense - (cnt + 1);
				if (remainingLic >= 0) {
					((IPurchasedLicenseBase)LicenseKey).LicenseKey = licKey;
					ServerName = serverName;
					ProcessorCount = 1;
					EncryptedContent = getEncryptStr(serverName, 1, licName, user.GetAgencyKey());
					myResult = Add();
				} else {
					myResult += new Result(3012001, ResultSeverity.Error, "Not enough server licenses");
				}
			} else {
				myResult += new Result(3012002, ResultSeverity.Error, "There are no license available with that key");
			}

			return myResult;
		}

		public override Result Update () 
		{
			Result myResult = Result.Success;
			myResult = base.BeginTransaction("U_1056_3012");
			if (myResult.IsSuccess == false)
				return myResult;
			try
			{
				myResult = base.UpdateInternal();
				if (myResult.IsSuccess)
				{
					myResult = base.CommitTransaction("U_1056_3012");
				}
				else
				{
					myResult += base.RollBackTransaction("U_1056_3012");
				}
			}
			catch (Exception exc) { myResult += base.RollBackTransaction("U_1056_3012"); myResult += new Result(ResultCode.ExceptionUpdating, ResultSeverity.Error, exc); }
			return myResult; 
		}

		public override Result Delete () 
		{
			Result myResult = Result.Success;
			myResult = base.BeginTransaction("D_1056_3012");
			if (myResult.IsSuccess == false)
				return myResult;
			try
			{
				myResult = base.DeleteInternal();
				if (myResult.IsSuccess)
				{
					myResult = base.CommitTransaction("D_1056_3012");
				}
				else
				{
					myResult += base.RollBackTransaction("D_1056_3012");
				}
			}
			catch (Exception exc) { myResult += base.RollBackTransaction("D_1056_3012"); myResult += new Result(ResultCode.ExceptionDeleting, ResultSeverity.Error, exc); }
			return myResult; 
		}
	}

	[GeneratedCodeAttribute("Northwind Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public class ServerLicenseCollectionBase : ComponentCollection, IServerLicenseCollectionBase {
		
		private ServerLicenseBase.ServerLicenseBaseData _serverLicenseBaseData = new ServerLicenseBase.ServerLicenseBaseData();
		public ServerLicenseCollectionBase()
		{
			m_sTableName = "SERVERLICENSE";

			KeyColumns.Add(new DBRef(m_sTableName, "SERVERLICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName,  "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName,  "SERVERNAME"));
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			SetDefaultValues();
		}
		
		public ServerLicenseCollectionBase(SerializationInfo info, StreamingContext context): base(info, context)
		{
			m_sTableName = "SERVERLICENSE";

			KeyColumns.Add(new DBRef(m_sTableName, "SERVERLICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName,  "LICENSEKEY"));
			IDColumns.Add(new DBRef(m_sTableName,  "SERVERNAME"));
			ParentLinkages.Add(new DBParentLinkage("LICENSEKEY", "LICENSEKEY", "LICENSE"));
			SetDefaultValues();
		}

		//name of child class
		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.Core.License.ServerLicense";
			}
		}
		//KEY
		
		public virtual int LicenseKey {
			get {
		 		
		 		if (CanAutoLoad("LICENSEKEY"))
		 			LoadByKey(); 
				return _serverLicenseBaseData.LICENSEKEY;
			}
			set {
				
				if (CanAutoLoad("LICENSEKEY"))
					LoadByKey(); 
				bool isChanged = false;
		 		if (_serverLicenseBaseData.LICENSEKEY != value){ 
		 			_serverLicenseBaseData.SetDirty("LICENSEKEY"); 
					isChanged = true;
		 			IsValid = false;
		 			if (IsEmptyValue (value)) {
						ServerLicenseKey = Welririx.Core.Business.NullDefault.IntDefault; 
					}
				} 
				
		 		if (IsEmptyValue(value)) {
		 			_serverLicenseBaseData.SetNull("LICENSEKEY");
					_serverLicenseBaseData.LICENSEKEY = Welririx.Core.Business.NullDefault.IntDefault; 
		 		}else {
		 			_serverLicenseBaseData.SetNotNull("LICENSEKEY"); 
					_serverLicenseBaseData.LICENSEKEY = value; 
		 		}
				
				
				
				if (isChanged)
				{
					InternalOnPropertyChanged ("LICENSEKEY", _serverLicenseBaseData.LICENSEKEY);
				}
			}
		}
		
		
		
		public virtual int ServerLicenseKey {
			get {
		 		
				return _serverLicenseBaseData.SERVERLICENSEKEY;
			}
			set {
				bool isChanged = false;
				bool needsNotify = false;
		 		if (_serverLicenseBaseData.SERVERLICENSEKEY != value){ 
		 			_serverLicenseBaseData.SetDirty("SERVERLICENSEKEY"); 
					needsNotify = true;
		 			IsValid = false;
		 			IsLoaded = false;
					isChanged = true;
				} 
				
		 		if (IsEmptyValue(value)) {
		 			_serverLicenseBaseData.SetNull("SERVERLICENSEKEY");
					_serverLicenseBaseData.SERVERLICENSEKEY = Welririx.Core.Business.NullDefault.IntDefault; 
		 		}else {
		 			_serverLicenseBaseData.SetNotNull("SERVERLICENSEKEY"); 
					_serverLicenseBaseData.SERVERLICENSEKEY = value; 
		 		}
				
				if (isChanged) NotifyParent();
				
				if (needsNotify)
				{
					InternalOnPropertyChanged ("SERVERLICENSEKEY", _serverLicenseBaseData.SERVERLICENSEKEY);
				}
			}
		}


        private string _sSystemLicense = "";

        public override string SystemLicense
        {
            get { return _sSystemLicense; }
        }

		[ClientVisibility(ClientVisibility.VisibilityLevel.Protected)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _serverLicenseBaseData;
			}
		}

		//DATA
		public override object GetDataValue(string name)
		{
			object returnValue = null;
			switch (name.ToUpper())
			{
				case "LICENSEKEY":
		 			if (CanAutoLoad(name))
		 				LoadByKey(); 
					returnValue = _serverLicenseBaseData.LICENSEKEY;
					break;
				case "SERVERLICENSEKEY":
					returnValue = _serverLicenseBaseData.SERVERLICENSEKEY;
					break;
				default:
					//safety net to pass everything unknown to base object
					returnValue = base.GetDataValue(name); 
					break;
			}
			return returnValue;
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
	    {
			return ServerLicenseBase.GetSchemaTable(out oTable);
    	}
    	

		protected	override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return GetSchemaTable(out oTable);
		}
	
	    public override Result SetDataValue(string name, object value)
	    {
			
			Result myResult = Result.Success;
			switch (name.ToUpper())
			{
				case "LICENSEKEY":
		 			if (CanAutoLoad(name))
		 				LoadByKey(); 
				
					if (value is System.Int32) {
						
						if ((int)value != _serverLicenseBaseData.LICENSEKEY){ 
							_serverLicenseBaseData.SetDirty("LICENSEKEY"); 
							IsValid = false;
							_serverLicenseBaseData.LICENSEKEY = (System.Int32)value;
						
							InternalOnPropertyChanged ("LICENSEKEY", _serverLicenseBaseData.LICENSEKEY);
							if (Component.IsEmptyValue (value)) {
								SetDataValue("SERVERLICENSEKEY", Welririx.Core.Business.NullDefault.IntDefault);
							}
						}
				 		if (IsEmptyValue(value)) {
				 			_serverLicenseBaseData.SetNull("LICENSEKEY");				 		
				 		}else {
				 			_serverLicenseBaseData.SetNotNull("LICENSEKEY");
				 		}
					}else{
						myResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.Int32",Convert.ToString(value)}));
					}
					break;
				
				case "SERVERLICENSEKEY":
		 		
					if (value is System.Int32) {
						
						if ((int)value != _serverLicenseBaseData.SERVERLICENSEKEY){ 
							_serverLicenseBaseData.SetDirty("SERVERLICENSEKEY"); 
							IsValid = false;
							IsLoaded = false;
							_serverLicenseBaseData.SERVERLICENSEKEY = (System.Int32)value;
						
							NotifyParent();
							InternalOnPropertyChanged ("SERVERLICENSEKEY", _serverLicenseBaseData.SERVERLICENSEKEY);
						}
				 		
				 		if (IsEmptyValue(value)) {
				 			_serverLicenseBaseData.SetNull("SERVERLICENSEKEY");				 		
				 		}else {
				 			_serverLicenseBaseData.SetNotNull("SERVERLICENSEKEY");
				 		}
					}else{
						myResult = new Result(CoreResultCodes.Component_ErrorInvalidValue, ResultSeverity.Error,LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.Int32",Convert.ToString(value)}));
					}
					break;
				
				default:
					 myResult = base.SetDataValue(name, value); 
					break;
			}
			return myResult;
		
		}

		public override void SetDefaultValues()
		{
			_serverLicenseBaseData.ADDBY = NullDefault.StringDefault;
			_serverLicenseBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_serverLicenseBaseData.ENCRYPTCONTENT = NullDefault.StringDefault;
			_serverLicenseBaseData.LICENSEKEY = NullDefault.IntDefault;
			_serverLicenseBaseData.MODBY = NullDefault.StringDefault;
			_serverLicenseBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_serverLicenseBaseData.PROCCOUNT = NullDefault.ShortDefault;
			_serverLicenseBaseData.SERVERLICENSEKEY = NullDefault.IntDefault;
			_serverLicenseBaseData.SERVERNAME = NullDefault.StringDefault;
			base.SetDefaultValues();
		}		

	}

	[Serializable]
	public class ServerLicenseCollection : ServerLicenseCollectionBase, IServerLicenseCollection 
	{
		public ServerLicenseCollection()
			: base()
		{
			IDColumns.Add(new DBRef(m_sTableName, "SERVERNAME"));			
		}
	
		public string ServerName {
			get {
				return (string)GetDataValue("SERVERNAME");
			}
			set {
				SetDataValue("SERVERNAME", value);
			}
		}

		public Result GetServerNames(CDBProvider Provider, out ArrayList myServerList) 
		{
			var myResult = Result.Success;
			myServerList = new ArrayList();

			String sSql = "SELECT DISTINCT slic.servername";
			sSql = sSql + " FROM Core_License.serverlicense slic";
            sSql += " WHERE SERVERLICENSEKEY <> 1";
			sSql = sSql + " ORDER BY slic.servername";
			DBParameterCollection myParams = null;

			DataSet myDataSet = null;
			myResult = DataServices.ExecSQL(Provider, sSql, myParams, ref myDataSet );
			if (myResult.IsSuccess && !myResult.IsNoDataFound)
			{
				foreach( DataRow aRow in myDataSet.Tables[0].Rows ) {
					myServerList.Add(aRow["SERVERNAME"]);
				}
			}

			return myResult;
		}

		public Result GetNumberOfUsedLicense(CDBProvider Provider, int licKey, out int number)
		{
			Result myResult = Result.Success;
			number = 0;

			string sSql = "SELECT SUM(slic.proccount) as total";
			sSql = sSql + " FROM Core_License.serverlicense slic";
			sSql = sSql + " WHERE slic.licensekey = " + licKey;
			DBParameterCollection myParams = null;

			DataSet myDataSet = null;
			myResult = DataServices.ExecSQL(Provider, sSql, myParams, ref myDataSet);
			if (myResult.IsSuccess && !myResult.IsNoDataFound)
			{
				number = Provider.GetInt(myDataSet.Tables[0].Rows[0]["TOTAL"]);
			}

			return myResult;
		}

	}
} //end of root namespace
