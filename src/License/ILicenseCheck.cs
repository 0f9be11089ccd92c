/*
 * Declares the license queries a caller can run: a settable host name, the license names for a
 * user, tables of purchased, assigned and expired licenses, and a check of one server license by
 * name.
 */
using System.Collections;

namespace Welririx.Core.License
{
    public interface ILicenseCheck
    {
        string HostName
        {
            get;
            set;
        }

         Result GetMyLicense(int userKey, out ArrayList licList);

        Hashtable GetUserLicense();
        Hashtable GetPurchasedServerLicenses();
        Hashtable GetPurchasedServerLicensesByID();
        Hashtable GetAssignedServerLicenses();
        bool VerifyServerLicense(string licenseName);
        Result LoadPurchasedLicenses(out Hashtable licenses);
        Result LoadExpiredLicenses(out Hashtable licenses);

    }
}
