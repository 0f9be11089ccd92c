using System;
using System.Collections;
using System.Data;
using System.Security.Permissions;
using System.ComponentModel;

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
	/// Collection of UserLicense components
	/// </summary>
	[Serializable()]
	public class UserLicenseCollection : UserLicenseCollectionBase, IUserLicenseCollection
	{
        #region Public Methods

        /// <summary>
        /// Returns a list of users the system has licensed and the 
        /// licenses affected
        /// </summary>
        /// <param name="Provider">This is a connection to the database where the vendor license server is stored.</param>
        /// <param name="licKey">The licensekey used to search through the userlicense object</param>
        /// <param name="myUserList">retunred ArrayList of users licenswe by this system</param>
        /// <returns>Returns a result of the calls</returns>
        public Result GetUsersList(CDBProvider Provider, 
            int licKey, out ArrayList myUserList)
        {
            Result ret = Result.Success;

            myUserList = new ArrayList();

            DataSetPager dsPager = null;
            CDBSchema iSchema = null;
            DBOperativeCollection filter = new DBOperativeCollection();
            // The filter limits rows to the given license key.
            filter.Add(new IDOperativeByCommonID("Core.License", "UserLicense.License.LicenseKey",
                licKey));
            DBOperativeCollection selectColumns = new DBOperativeCollection();
            selectColumns.Add(new IDOperativeByCommonID("Core.License", "UserLicense.AccessUser.UserKey"));

            DataSource d = new DataSource();
            // The results of the two schema-loading calls below are overwritten by the select, so
            // a schema failure only shows up through the select result.
            SchemaLoader schemaLoad = ServerApplication.GetSchemaLoader(Provider);

            // Generate Schema for this component
            ret = schemaLoad.GenerateSchemaByCommonID(
                "Core.License", "UserLicense.License", ref iSchema);

            // Add Base Component
            ret = schemaLoad.AddToSchemaByCommonID(
                "Core.License", "UserLicense.AccessUser", ref iSchema);

            // Initialize the data object with the schema and database provider
            d.Init(iSchema, Provider);

            // Get the list of licensed users
            ret = d.Select_AsSingleTable(selectColumns, filter, ref dsPager);
            if (ret.IsSuccess)
            {
                // Process each record and store it
                foreach (DataRow row in dsPager.Tables[0].Rows)
                {
                    // Rows whose key is null, unparsable or equal to 1 are skipped. See
                    // IsNullRecord.
                    if (!IsNullRecord(row, "USRKEY"))
                    {
                        // The list holds boxed ints, one per matching row. Duplicates are kept if
                        // the table has any.
                        myUserList.Add(Provider.GetInt(row["USRKEY"]));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Finds if a row is a Null Row
        /// </summary>
        /// <param name="row">DataRow you want to parse</param>
        /// <param name="keyColumnName">The key column name</param>
        /// <returns>boolean</returns>
        private bool IsNullRecord(DataRow row, string keyColumnName)
        {
            // A missing column means the select list and the column name here have drifted apart,
            // so the method throws instead of returning false.
            if (!row.Table.Columns.Contains(keyColumnName))
            {
                throw new Exception
                    ("Unable to find column: " + keyColumnName + " in LicenseCheck process.");
            }

            string value = row[keyColumnName].ToString();
            int key = 1;
            // A null cell converts to an empty string, which fails to parse and is treated as key
            // 1. Both null and the value 1 therefore count as a "null record".
            bool ret = int.TryParse(value, System.Globalization.NumberStyles.Integer, null, out key);
            if (!ret)
            {
                key = 1;
            }

            return (key == 1);
        }

        /// <summary>
        /// Method to check how many users this system licenses for the given license
        /// </summary>
        /// <param name="Provider">Database Connection</param>
        /// <param name="licKey">License key to filter on</param>
        /// <param name="number">number of licenses</param>
        /// <returns>Result indicating success or failure</returns>
        public Result NumberOfaUserLicense(CDBProvider Provider, int licKey, out int number)
        {
            Result ret = Result.Success;

            number = 0;

            string strSQL = "SELECT COUNT(ulic.usrkey) as total";
            strSQL += " FROM Core_License.userlicense ulic";
            // The license key is concatenated into the SQL text. It is an int, so only digits and
            // a minus sign can appear. The extra condition excludes license key 1, in line with
            // IsNullRecord.
            strSQL += " WHERE ulic.licensekey = " + licKey + 
                " AND LICENSEKEY <> 1";

            DBParameterCollection coll = null;
            DataSet dsLookup = null;

            // The parameter collection is null because the statement carries no parameters.
            ret = DataServices.ExecSQL(Provider, strSQL, coll, ref dsLookup);
            if (ret.IsSuccess)
            {
                // COUNT always returns exactly one row, so Rows[0] exists whenever the query
                // succeeds. When nothing matches, the total is 0.
                number = Provider.GetInt(dsLookup.Tables[0].Rows[0]["TOTAL"]);
            }

            return ret;
        }

        /// <summary>
        /// Method to check a list of licenses for the given user
        /// </summary>
        /// <param name="Provider">Database Connection</param>
        /// <param name="userKey">Userkey to search with</param>
        /// <param name="myLicenses">ArrayList of Licenses found for user</param>
        /// <returns>Result indicating success or failure</returns>
        public Result GetLicensesforUser(CDBProvider Provider, int userKey, out ArrayList myLicenses)
        {
            Result ret = Result.Success;

            myLicenses = new ArrayList();

            DataSetPager dsPager = null;
            CDBSchema iSchema = null;
            DBOperativeCollection filter = new DBOperativeCollection();
            // As in GetUsersList, the filter is on the key, here the user key.
            filter.Add(new IDOperativeByCommonID("Core.License",
                "UserLicense.AccessUser.UserKey", userKey));
            DBOperativeCollection selectColumns = new DBOperativeCollection();
            selectColumns.Add(new IDOperativeByCommonID("Core.License",
                "UserLicense.License.LicenseKey"));

            DataSource d = new DataSource();
            SchemaLoader schemaLoad = ServerApplication.GetSchemaLoader(Provider);

            // Generate Schema for this component
            ret = schemaLoad.GenerateSchemaByCommonID(
                "Core.License", "UserLicense.License", ref iSchema);

            // Add Base Component
            ret = schemaLoad.AddToSchemaByCommonID(
                "Core.License", "UserLicense.AccessUser", ref iSchema);

            // Initialize the data object with the schema and database provider
            d.Init(iSchema, Provider);

            // Get the list of licenses for the user
            ret = d.Select_AsSingleTable(selectColumns, filter, ref dsPager);
            if (ret.IsSuccess)
            {
                // Process each record and store it
                foreach (DataRow row in dsPager.Tables[0].Rows)
                {
                    // License key 1 and null keys are dropped, matching the exclusion in
                    // NumberOfaUserLicense.
                    if (!IsNullRecord(row, "LICENSEKEY"))
                    {
                        myLicenses.Add(Provider.GetInt(row["LICENSEKEY"]));
                    }
                }
            }

            return ret;
        } // End of GetLicensesforUser
        #endregion Public Methods

    } // End of class UserLicenseCollection
    #region UserLicStructure class

    /// <summary>
    /// This class will be used to split out a single string containing 
    /// both the User Key and License into 2 seperate
    /// parts. After which we can reconstruct the original string.
    /// </summary>
    public class UserLicStructure
    {
        /// <summary>
        /// Holds the license name part of the string
        /// </summary>
        private string licenseName;
        /// <summary>
        /// Holds the user key part of the string
        /// </summary>
        private int userKey;

        /// <summary>
        /// The constructor for this class, we split out the 2 
        /// strings. The delimiter that will be used is the pipe 
        /// character also known as |
        /// </summary>
        /// <param name="myLic"></param>
        public UserLicStructure(string myLic)
        {
            // The input must look like "userKey|licenseName". Without a pipe, lic[1] throws
            // IndexOutOfRangeException, and a non-numeric user key makes int.Parse throw
            // FormatException. Anything after a second pipe is discarded.
            string[] lic = myLic.Split('|');
            licenseName = lic[1];
            userKey = int.Parse(lic[0]);
        }

        /// <summary>
        /// Property to return the license string
        /// </summary>
        public string LicenseName
        {
            get
            {
                return licenseName;
            }
        }

        /// <summary>
        /// Property to return the User Key
        /// </summary>
        public int UserKey
        {
            get
            {
                return userKey;
            }
        }
    } // End of class UserLicStruct
    #endregion UserLicStructure class
} // End of namespace Welririx.Core.License
