using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Net;

using Welririx.Core;
using Welririx.Core.Data;

namespace Welririx.Core.License
{
    /// <summary>
    /// Purchased license lists are cached in a static table shared by every instance, keyed by
    /// provider, so instances on the same database login load them once.
    /// </summary>
    [Serializable()]
    public class LicenseCheck : ILicenseCheck
    {
        // Type Content structure
        #region Type/Contents structure
        // Agency_number|License_Name| License_Type| NumberOfLicense| ExpireDate
        #endregion
        
        private static Hashtable _providerList = new Hashtable(ProviderComparer.Instance);

        /// <summary>
        /// For the same provider this may be the very table held in the shared cache, so it must be
        /// treated as read-only.
        /// </summary>
        private Hashtable _purchaseLicList;
        private Hashtable _currentServerList;
        private CDBProvider _provider;
        private uint _agencyKey;
        private string _hostName;

        /// <summary>
        /// Two providers count as the same cache key when both UserName and Name match, even if
        /// they are different objects.
        /// </summary>
        private class ProviderComparer : IEqualityComparer
        {
            #region IEqualityComparer Members

            bool IEqualityComparer.Equals(object x, object y)
            {
                if (ReferenceEquals(x, null))
                {
                    return ReferenceEquals(y, null);
                }
                if (ReferenceEquals(y, null))
                {
                    return false;
                }
                CDBProvider providerX = x as CDBProvider;
                CDBProvider providerY = y as CDBProvider;
                if (providerX.UserName == providerY.UserName && providerX.Name == providerY.Name)
                    return true;
                return false;
            }

            int IEqualityComparer.GetHashCode(object obj)
            {
                CDBProvider provider = obj as CDBProvider;
                // Name hash XOR UserName hash, with a null UserName adding 0. Equal names give
                // equal hashes, which keeps this consistent with Equals.
                return provider.Name.GetHashCode() ^ (provider.UserName == null ? 0 : provider.UserName.GetHashCode());
            }
            #endregion

            private ProviderComparer()
            {
            }

            public static readonly ProviderComparer Instance = new ProviderComparer();
        }

        /// <summary>
        /// Guards inserts and Clear on the shared cache. CheckAndLoadLicense reads it once without
        /// the lock, then again inside it.
        /// </summary>
        private static readonly object _ProviderListMonitor = new object();

        

        

        #region Public Properties
        //====================================================
        // HostName Property
        //====================================================
        //Set and Get Hostname to perform license check
        public string HostName
        {
            get { return this._hostName; }
            set { this._hostName = value; }
        }
        #endregion


        #region Constructors
        //====================================================
        // LicenseCheck()
        //====================================================
        //Constructor, create new LicenseCheck instance.
        public LicenseCheck(CDBProvider Provider, uint agenKey)
        {
            _provider = Provider;
            // The provider's AgencyKey wins, and agenKey is used only when that is null. The key
            // seeds license decryption.
            _agencyKey = Provider.AgencyKey ?? agenKey;
        }
        
        #endregion

        #region Implementation
        //Method to load all existing licenses from database
        private Result LoadAllLicenses(out Hashtable licenses)
        {
            // Starts as Success, so the query block below always runs.
            Result resultLicense = Result.Success;
            //cached result to return
            licenses = new Hashtable();

            // SELECT *
            // FROM core_license.license lic 
            // ORDER BY lic.licensename
            if (resultLicense.IsSuccess)
            {

                string sqlString = "SELECT *";
                sqlString += " FROM Core_License.license lic";
                sqlString += " ORDER BY lic.licensename";

                DBParameterCollection parameters = null;
                DataSet dsLicense = null;

                // perform SQL to get all Licenses
                resultLicense = DataServices.ExecSQL(_provider, sqlString, parameters, ref dsLicense);
                if (resultLicense.IsSuccess)
                {
                    LicenseEncryption LE;
                    string licenseContent;
                  
                    LicenseStructure myLic;
                    foreach (DataRow row in dsLicense.Tables[0].Rows)
                    {

                        // Rows whose LICENSEKEY is not an integer, or equals 1, are skipped (see
                        // IsNullRecord).
                        if (!this.IsNullRecord(row, "LICENSEKEY"))
                        {

                            LE = new LicenseEncryption();
                            // DecryptString throws a ResultException when decryption fails, so a
                            // bad row aborts the whole load instead of being skipped.
                            licenseContent = LE.DecryptString((string)row["LICENSECONTENT"], _agencyKey, out resultLicense);

                            // Decrypted content is pipe-separated: agency|name|type|count|expiry.
                            myLic = new LicenseStructure(licenseContent);
                            
                            // verify if license name from contents match record itself
                            string lName = (string)row["LICENSENAME"];
                            string lType = (string)row["LICENSETYPE"];

                            // Additional validation of the encrypted licenses.
                            if (myLic.LicenseName.Equals(lName) && myLic.LicenseType.Equals(lType))
                            {
                                // Keyed by the integer license key. A repeated key makes
                                // Hashtable.Add throw.
                                licenses.Add(_provider.GetInt(row["LICENSEKEY"]), myLic);
                            }
                            else
                            {
                                // A row whose encrypted name or type disagrees with its plain
                                // columns is left out, and an Info entry is appended to the
                                // result.
                                resultLicense += new Result(
                                        2997000L,
                                        ResultSeverity.Info,
                                        string.Format("Invalid license content. License Name {0}, License Type {1}", lName, lType));
                            }
                        }
                    }
                }
            }
            return resultLicense;
        }

        // This will determine whether the SQL query result in an empty record or not.
        private bool IsNullRecord(DataRow row, string keyColumnName)
        {
            // A missing column is treated as a malformed query and throws, rather than counting as
            // an empty row.
            if (!row.Table.Columns.Contains(keyColumnName))
                throw new Exception("Unable to find column: " + keyColumnName + " in LicenseCheck process.");

            // check which will satisfy Null keys (NULL ID needs to be 'false' as lic.LicenseKey is of type int and will fail to compare a NULL)
            int result = 1;

            // A DB null gives an empty string here, which fails the parse below.
            string keyValue = row[keyColumnName].ToString();

            // no exception will be thrown - we will just set to 1 and the test below
            // will cause a failure.
            bool success = int.TryParse(keyValue, NumberStyles.Integer, null, out result);
            // Unparsable values are forced to 1. So "abc" and "" count as empty, "42" does not,
            // and a genuine key of 1 is also treated as empty.
            if(!success)
                result = 1;

            //  true means the record is empty
            return result == 1;
        }



        // This function will check all the records with regards to expiration of licenses
        // and the state of the parameter.
        // if 'loadUnExpired' is set to true it will copy from the master list to the local
        // list any license that has not expired or is null.
        // if the state is set to false records with expired licenses will be copied down instead.
        private Result LoadLicensesBasedOnExpiration(bool loadUnExpired, out Hashtable licenses)
        {
            // Returns only one half of all valid licenses: the unexpired half or the expired half,
            // chosen by loadUnExpired.
            Result resultLicense = Result.Success;
            //cached result to return
            licenses = new Hashtable();
            Hashtable hashLicenses;
            resultLicense = this.LoadAllLicenses(out hashLicenses);

            if (resultLicense.IsSuccess)
            {

                IDictionaryEnumerator enu = hashLicenses.GetEnumerator();
                while (enu.MoveNext())
                {

                    int licenseKey = (int)enu.Key;
                    LicenseStructure myLic = enu.Value as LicenseStructure;

                    //SPR 6689 Korea Fix - Modify Expired license to not expired
                    //check expired date
                    string date = myLic.ExpireDay;
                    
                    // dates are parsed with the en-US culture
                    IFormatProvider cultureformat = new CultureInfo("en-US", false);
                  
                    // MinValue marks a missing expiry date.
                    DateTime licensedate = DateTime.MinValue;
                    if (date != null && date.Trim() != "")
                        licensedate = DateTime.Parse(date, cultureformat);

                    // A license is current when its expiry is missing, blank, parses to MinValue,
                    // or is not earlier than GetDateNow. The expiry parses to midnight, so if
                    // GetDateNow carries a time of day, a license dated today already compares as
                    // expired. Text that cannot be parsed in month/day en-US form throws a
                    // FormatException.
                    if (date == null || date.Trim() == "" || licensedate == System.DateTime.MinValue || licensedate >= ServerApplication.GetDateNow())
                    {
                        // license is not expired
                        if (loadUnExpired)
                        {
                            licenses.Add(licenseKey, myLic);
                        }
                    }
                    else
                    {
                        // license has expired 
                        if (!loadUnExpired)
                        {
                            licenses.Add(licenseKey, myLic);
                        }
                    }
                }
            }

            return resultLicense;
        }

        // Method to load all expired licenses in the database
        public Result LoadExpiredLicenses(out Hashtable licenses)
        {
            // Expired half only.
            return this.LoadLicensesBasedOnExpiration(false, out licenses);
        }


        // Method to load all unexpired licenses in the database
        public Result LoadPurchasedLicenses(out Hashtable licenses)
        {
            // Unexpired half only; this is the list cached per provider.
            return this.LoadLicensesBasedOnExpiration(true, out licenses);
        }

        /// <summary>
        /// Returns the purchased client licenses
        /// </summary>
        /// <returns></returns>
        public Hashtable GetUserLicense()
        {
            // Keeps only entries whose type is exactly "Client" (case-sensitive). Keys stay as
            // license keys. Throws ResultException if the purchased list could not be loaded.
            Result resultLic = Result.Success;
            Hashtable result = new Hashtable();

            //retrieve purchased license
            resultLic = CheckAndLoadLicense();
            if (resultLic.IsSuccess)
            {
                IDictionaryEnumerator item = this._purchaseLicList.GetEnumerator();
                while (item.MoveNext())
                {
                    LicenseStructure myLic = (LicenseStructure)item.Value;
                    if (myLic.LicenseType.Equals("Client"))
                    {
                        result.Add(item.Key, item.Value);
                    }
                }
            }

            if (resultLic.HasFailed)
            {
                throw new ResultException("Unexpected error while loading user license list", resultLic);
            }

            return result;
        }
        //====================================================
        // GetMyLicense()
        //====================================================
        //Function to get list of licensename which belong to a specified User
        //  Input:
        //      int user ID
        //  Output:
        //      return error code or 0 if success
        //      ArrayList result: contains list of LicenseName
        public Result GetMyLicense(int userKey, out ArrayList licList)
        {
            // licList is always non-null, even when the query fails.
            licList = new ArrayList();
            Result resultLicense = Result.Success;

            //load user license

            //find check in userlicense table for license that is attach
            //with the given user and append to the result licname
            string sqlString = "SELECT ulic.encryptcontent, ulic.usrkey, lic.licensename";
            sqlString += " FROM Core_License.userlicense ulic, Core_License.license lic";
            sqlString += " WHERE lic.licensekey = ulic.licensekey and ulic.usrkey = " + userKey;
            sqlString += " ORDER BY lic.licensename";

            DBParameterCollection parameters = null;
            DataSet ds = null;

            // perform SQL to get all the Licenses from the UserLic table
            resultLicense = DataServices.ExecSQL(_provider, sqlString, parameters, ref ds);
            if (resultLicense.IsSuccess)
            {
                LicenseEncryption LE;
                string licenseContent;
                UserLicStructure myLic;
                string licName;

                int uskey;
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // skip empty records
                    if (!this.IsNullRecord(row, "USRKEY"))
                    {

                        LE = new LicenseEncryption();
                        // Each decryption replaces resultLicense, and a failure throws instead of
                        // returning.
                        licenseContent = LE.DecryptString((string)row["ENCRYPTCONTENT"], _agencyKey, out resultLicense);

                        myLic = new UserLicStructure(licenseContent);
                        // verify if license name from contents match record itself
                        licName = (string)row["LICENSENAME"];
                        uskey = _provider.GetInt(row["USRKEY"]);
                        // A license is listed only if its encrypted name and user key match the
                        // row, and the license is also assigned to this server.
                        if (myLic.LicenseName.Equals(licName) && myLic.UserKey == uskey)
                        {
                            if (this.VerifyServerLicense(licName))
                                licList.Add(licName);
                        }
                    }
                }
            }

            //find any enterprise license (license with zero numberlicense)
            // insert to the end of the list
            ArrayList licenses;
            // Enterprise licenses are appended after the user's own licenses, which come sorted by
            // name. Names already listed are not added again.
            if (resultLicense.IsSuccess)
            {
                resultLicense = this.GetEnterpriseLicense(out licenses);
                for (int i = 0; i < licenses.Count; i++)
                {
                    if (!licList.Contains((String)licenses[i]))
                    {
                        licList.Add((String)licenses[i]);
                    }
                }
            }
            return resultLicense;
        }

        /// <summary>
        /// Empties the cache for every provider. Instances that already hold a list keep it until
        /// their next CheckAndLoadLicense call. Assigned server lists are not touched.
        /// </summary>
        public static Result ClearLicenseCache()
        {
            lock (_ProviderListMonitor)
            {
                _providerList.Clear();
                
            }
            return Result.Success;
        }
        //====================================================
        // CheckAndLoadLicense()
        //====================================================
        //Function to check and load license list
        //  Input:
        //      none
        //  Output:
        //      none
        private Result CheckAndLoadLicense()
        {
            Result resultLicense = Result.Success;
            // This fast path reads without the lock, and the lock is taken only when the provider
            // is missing.
            if (_providerList.ContainsKey(this._provider))
            {
                this._purchaseLicList = (Hashtable)_providerList[this._provider];
            }
            else
            {
                //add local member of licenses
                lock (_ProviderListMonitor)
                {
                    // Checked again under the lock because another thread may have loaded the list
                    // meanwhile.
                    if (!_providerList.ContainsKey(this._provider))
                    { 
                        //check again in case another thread loaded the list meanwhile
                        //Load server licenses
                        this._currentServerList = new Hashtable();
                        resultLicense = this.LoadPurchasedLicenses(out this._purchaseLicList);
                        // Only successful loads are cached, so a failed load is retried on the
                        // next call.
                        if (resultLicense.IsSuccess)
                            _providerList.Add(this._provider, this._purchaseLicList);
                    }
                    else
                    {
                        this._purchaseLicList = (Hashtable)_providerList[this._provider];
                    }
                }
            }
            return resultLicense;
        }

        //====================================================
        // GetCurrentServerLicense()
        //====================================================
        //Function to Get Current Server License (based on the compname)
        //  Input:
        //      none:
        //  Output:
        //      return error code or 0 if success
        //      member var contains licenses that are attach for this server name
        private Hashtable GetCurrentServerLicense()
        {
            Result resultLicense = Result.Success;
            this._currentServerList = new Hashtable();
            // Uses the machine's DNS host name unless HostName is set to a non-empty value.
            string serverName = Dns.GetHostName();
            if (this.HostName != null && this.HostName.Length > 0)
            {
                serverName = this.HostName;
            }

            // Keyed by license key so it can be matched against serverlicense.LICENSEKEY.
            Hashtable hashTable = GetPurchasedServerLicenses(false);

            //find licenses in serverlicense table that are attached
            //to the given server name
            string sqlString = "SELECT *";
            sqlString += " FROM Core_License.serverlicense lic";
            // Comparison is case-insensitive because both sides are upper-cased. Single quotes are
            // doubled, so O'Brien becomes 'O''BRIEN'.
            sqlString += " WHERE Upper(lic.servername) = '" + serverName.ToUpper().Replace("'", "''") + "'";

            DBParameterCollection parameters = null;
            DataSet ds = null;

            // perform SQL to get all all licenses from db and load INTO the Hashtable
            resultLicense = DataServices.ExecSQL(_provider, sqlString, parameters, ref ds);
            // No matching rows leaves an empty list.
            if (resultLicense.IsSuccess && ds.Tables[0].Rows.Count != 0)
            {

                int licKey;
                LicenseStructure myLic;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (!this.IsNullRecord(row, "LICENSEKEY"))
                    {
                        licKey = _provider.GetInt(row["LICENSEKEY"]);
                        // Keys that are not an unexpired purchased Server license are ignored.
                        if (hashTable.ContainsKey(licKey))
                        {
                            myLic = hashTable[licKey] as LicenseStructure;
                            // Keyed by license name, so two assigned keys with the same name make
                            // Add throw.
                            this._currentServerList.Add(myLic.LicenseName, myLic);
                        }
                    }
                }
            }

            // Failures surface as exceptions, never as a returned result.
            if (resultLicense.HasFailed)
            {
                throw new ResultException("Unexpected error while loading server license list", resultLicense);
            }

            return this._currentServerList;
        }

        /// <summary>
        /// Returns the Server licenses copy from _purchaseLicList
        /// </summary>
        /// <returns>
        ///  Hashtable with Key = licensename and value = Licensestructure
        /// </returns>
        private Hashtable GetPurchasedServerLicenses(bool byName)
        {
            // Keeps only entries of type exactly "Server". byName keys the result by license name,
            // where a repeated name makes Add throw; otherwise it is keyed by license key.
            Result resultLic = Result.Success;
            Hashtable result = new Hashtable();

            //retrieve purchased license
            resultLic = this.CheckAndLoadLicense();
            if (resultLic.IsSuccess)
            {
                IDictionaryEnumerator item = this._purchaseLicList.GetEnumerator();
                while (item.MoveNext())
                {
                    LicenseStructure myLic = (LicenseStructure)item.Value;
                    if (myLic.LicenseType.Equals("Server"))
                    {
                        if (byName)
                        {
                            result.Add(myLic.LicenseName, item.Value);
                        }
                        else
                        {
                            result.Add(item.Key, item.Value);
                        }
                    }
                }
            }

            if (resultLic.HasFailed)
            {
                throw new ResultException("Unexpected error while loading server license list", resultLic);
            }

            return result;
        }

        public Hashtable GetPurchasedServerLicenses()
        {
            return this.GetPurchasedServerLicenses(true);
        }

        public Hashtable GetPurchasedServerLicensesByID()
        {
            return this.GetPurchasedServerLicenses(false);
        }

        //SPR 6761 - Refresh current server license
        public Result RefreshCurrentServerLicense()
        {
            // Always returns Success, because a load failure throws from GetCurrentServerLicense
            // instead.
            Result resultLic = Result.Success;
            this.GetCurrentServerLicense();
            return resultLic;
        }

        /// <summary>
        /// Get the currentl server license list and return a reference
        /// </summary>
        /// <returns>
        /// Hashtable containing licenseName(key) as string, license content (value) as LicenseStructure obj
        /// </returns>
        public Hashtable GetAssignedServerLicenses()
        {
            // An empty list counts as not loaded, so a server with no assignments queries the
            // database on every call. The member table itself is returned, not a copy.
            if (this._currentServerList == null || this._currentServerList.Count == 0)
            {
                //SPR 6761
                this.GetCurrentServerLicense();
            }

            return this._currentServerList;
        }

        public bool VerifyServerLicense(string licenseName)
        {
            // Same reload rule as GetAssignedServerLicenses.
            if (this._currentServerList == null || this._currentServerList.Count == 0)
            {
                //SPR 6761
                this.GetCurrentServerLicense();
            }

            // Name lookup uses the default Hashtable comparer, so it is case-sensitive.
            return this._currentServerList.Contains(licenseName);
        }

        //====================================================
        // GetEnterpriseLicense()
        //====================================================
        //Function to Check Server License (based on the compname)
        //  Input:
        //      none
        //  Output:
        //      return error code or 0 if success
        //      out string contains enterprise license if exist
        private Result GetEnterpriseLicense(out ArrayList licenses)
        {
            Result resultLicense = Result.Success;
            licenses = new ArrayList();
            // GetUserLicense throws on a load failure, so this method only ever returns Success.
            Hashtable licensenumber = this.GetUserLicense();
            IDictionaryEnumerator key = licensenumber.GetEnumerator();
            while (key.MoveNext())
            {
                LicenseStructure myLic = (LicenseStructure)key.Value;
                // A licence count of 0 marks an enterprise license. It is listed only if a Server
                // license with the same name is assigned here.
                if (myLic.NumberLicense == 0)
                {
                    //enterprise license
                    //check if same name exist on server license
                    if (this.VerifyServerLicense(myLic.LicenseName))
                        licenses.Add(myLic.LicenseName);
                }
            }
            return resultLicense;
        }


        #endregion

    }
}
