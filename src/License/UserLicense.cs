using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.License;
using Welririx.Core.AccessControl;
using Welririx.Core.Localization;

using Infor.Security.Cryptography;

namespace Welririx.Core.License
{
	/// <summary>
	/// UserLicense Component
	/// </summary>
	/// <remarks>
	/// General Description of this Component:
	/// Configures access for a given user to a license. A license generated for a user is always linked to a given system license.
	/// </remarks>
	[Serializable]
	public class UserLicense : UserLicenseBase, IUserLicense
	{

		/// <summary>
		/// Generate the encrypted string content for this user license
		/// </summary>
		public string getEncryptStr(int myKey, string licName, uint agencyKey)
		{
			string sRet = null; // Holds the sRet string from encrypt
			Result results; // Holds the results from the structure encrypt

			// Create a string
			string licensedUserData = myKey + "|" + licName;

			// Create an instance of Encryption library and encrypt the string
			LicenseEncryption l = new LicenseEncryption();
			// The record is the user key and license name joined by a pipe, for example 42 and
			// "Core" give "42|Core". UserLicStructure splits this same layout, so the delimiter
			// and field order must stay in step with it.
			sRet = l.EncryptString(licensedUserData, agencyKey, out results);

			return sRet;
		} // End of getEncryptStr
		
        /// <summary>
        /// This Method is deprecated and will be removed. Use the <see cref="Add"/> Method instead.
        /// </summary>
        [System.Obsolete("This method has been deprecated, use the Add method")]
        [ClientVisibility(ClientVisibility.VisibilityLevel.HostOnly)]
		public Result AddUserLicense(string licName, uint agencyKey)
		{
            // The licName and agencyKey arguments are ignored here, so EncryptedContent must
            // already be set before this call.
            return Add();
		} // End of AddUserLicense

        /// <summary>
        /// Inserts a new record.
        /// </summary>
        public override Result Add()
        {
            Result ret = Result.Success;
            // The transaction name is passed again to commit or roll back, so all three calls here
            // must use the same string.
            ret = BeginTransaction("A_1056_2998");
            if (ret.IsSuccess)
            {
                try
                {
                    ret = AddInternal();
                    if (ret.IsSuccess)
                    {
                        ret = CommitTransaction("A_1056_2998");
                        // The cache is cleared only after a successful commit. Clearing it first
                        // could let a concurrent check reload the old grants before this row is
                        // visible.
                        ret = ClearUserLicenseCache(ret);
                    }
                    else
                    {
                        // The rollback result is combined with the failure so the caller still
                        // sees why AddInternal failed.
                        ret += RollBackTransaction("A_1056_2998");
                    }
                }
                catch (Exception exc)
                {
                    // A throw from AddInternal or CommitTransaction lands here. The rollback runs
                    // before the exception is wrapped so the transaction is not left open.
                    ret += RollBackTransaction("A_1056_2998");
                    ret += new Result(ResultCode.ExceptionAdding,
                        ResultSeverity.Error, exc);
                }
            }

            return ret;
        }

        /// <summary>
        /// Add a new license record
        /// </summary>
        public Result Add(string licName, uint agencyKey)
        {
            // Create the encrypted string content for this user license 
            EncryptedContent = getEncryptStr(AccessUser.UserKey, licName, agencyKey);
            // EncryptedContent must be set before Add runs, since AddInternal persists whatever
            // value it holds.
            return Add();
        }


        /// <summary>
        /// Updates this record.
        /// </summary>
        public override Result Update()
        {
            Result ret = Result.Success;
            ret = BeginTransaction("U_1056_2998");
            if (ret.IsSuccess)
            {
                try
                {
                    ret = UpdateInternal();
                    if (ret.IsSuccess)
                    {
                        // As in Add, the cache is cleared only when the commit succeeds, because a
                        // failed commit leaves the old grants in force.
                        ret = CommitTransaction("U_1056_2998");
                        ret = ClearUserLicenseCache(ret);
                    }
                    else
                    {
                        ret += RollBackTransaction("U_1056_2998");
                    }
                }
                catch (Exception exc)
                {
                    ret += RollBackTransaction("U_1056_2998");
                    ret += new Result(ResultCode.ExceptionUpdating,
                        ResultSeverity.Error, exc);
                }
            }

            return ret;
        }

        /// <summary>
        /// Delete this component
        /// </summary>
        public override Result Delete()
        {
            Result ret = Result.Success;
            ret = BeginTransaction("D_1056_2998");
            if (ret.IsSuccess)
            {
                try
                {
                    ret = DeleteInternal();
                    if (ret.IsSuccess)
                    {
                        // Delete does not clear the license cache, unlike Add and Update.
                        ret = CommitTransaction("D_1056_2998");
                    }
                    else
                    {
                        ret += RollBackTransaction("D_1056_2998");
                    }
                }
                catch (Exception exc)
                {
                    ret += RollBackTransaction("D_1056_2998");
                    ret += new Result(ResultCode.ExceptionDeleting,
                        ResultSeverity.Error, exc);
                }
            }

            return ret;
        }

        /// <summary>
        /// This is a blunt method to clear out the entire license cache
        /// </summary>
        private static Result ClearUserLicenseCache(Result currentResult)
        {
            // When the earlier step failed, its result is returned unchanged and the cache is left
            // alone.
            if (currentResult.IsSuccess)
            {
                return LicenseCheck.ClearLicenseCache();
            }
            return currentResult;
        }
	} // End of class UserLicense

} // End of namespace Welririx.Core.License
