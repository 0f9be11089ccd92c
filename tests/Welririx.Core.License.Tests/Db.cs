/*
 * Test fixture for one test: it opens a connection to WELRIRIX_CONNECTION, or a localhost default
 * when that is unset. It also offers queries that take name/value pairs, writers for licence,
 * server licence and user licence rows with encrypted content, and a cleanup run at construction
 * and at Dispose. Test parallelization is turned off for the whole assembly because every test
 * shares these rows, the agency environment variable and the static licence cache.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.License;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Core.License.Tests
{
    /// <summary>
    /// The database that .ci/db prepares (WELRIRIX_CONNECTION). Test rows use licence names that
    /// start with "xt_", user keys from 900001 and the host "xt-host"; Dispose deletes them.
    /// </summary>
    public class Db : IDisposable
    {
        public const string Host = "xt-host";
        public const int UserKey = 900001;

        public Db()
        {
            // Sets agency 4711 only when WELRIRIX_AGENCY_ID is unset or unparsable, so encryption
            // and checks in one run use the same key.
            if (ServerApplication.AgencyID == 0)
            {
                Environment.SetEnvironmentVariable("WELRIRIX_AGENCY_ID", "4711");
            }
            Provider = new CDBProvider(Environment.GetEnvironmentVariable("WELRIRIX_CONNECTION")
                ?? "Host=localhost;Username=welririx;Password=welririx;Database=welririx");
            // Cleans up first so rows left by an earlier, aborted run are gone before the test
            // users are inserted.
            Cleanup();
            // Two users: UserKey named xt_user and UserKey + 1 named WELRIRIX8.
            Exec("INSERT INTO core_accesscontrol.zaccusr (usrkey, username) VALUES (@k, 'xt_user'), (@k2, 'WELRIRIX8')",
                "k", UserKey, "k2", UserKey + 1);
            // Clears the static licence cache so checks do not see state from an earlier test.
            LicenseCheck.ClearLicenseCache();
        }

        public uint Agency
        {
            get { return ServerApplication.AgencyID; }
        }

        public CDBProvider Provider { get; private set; }

        public DataTable Query(string sql, params object[] nameValues)
        {
            DBParameterCollection prms = new DBParameterCollection();
            // nameValues alternates name and value, such as "k", 900001; an odd count throws on
            // the missing value.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                prms.Add((string)nameValues[i], nameValues[i + 1]);
            }
            DataSet ds = null;
            // Assert throws if the SQL fails, so callers never get a table from a failed
            // statement.
            DataServices.ExecSQL(Provider, sql, prms, ref ds).Assert();
            return ds.Tables[0];
        }

        public void Exec(string sql, params object[] nameValues)
        {
            Query(sql, nameValues);
        }

        public static string Content(uint agency, string name, string type, int count, DateTime expire)
        {
            // Licnumber stays an int and Expire a DateTime; only the agency is turned into text.
            Hashtable info = new Hashtable { { "Agency", agency.ToString() }, { "Name", name }, { "Type", type }, { "Licnumber", count }, { "Expire", expire } };
            string content;
            new PurchasedLicense().getEncryptStr(info, out content).Assert();
            return content;
        }

        /// <summary>Writes a licence row whose content names contentName (name when null); gives its key.</summary>
        public int License(string name, string type, int count, DateTime expire, string contentName = null)
        {
            // The key comes from the sequence through RETURNING. contentName lets the encrypted
            // content name a licence other than the row's licencename.
            return Provider.GetInt(Query("INSERT INTO core_license.license (licensekey, licensename, licensetype, licensecontent) "
                + "VALUES (nextval('core_license.zeq_license'), @n, @t, @c) RETURNING licensekey",
                "n", name, "t", type, "c", Content(Agency, contentName ?? name, type, count, expire)).Rows[0][0]);
        }

        public void AssignServer(int licKey, string licName, string host = Host)
        {
            // The content is encrypted for the host, one processor, the licence name and the
            // agency.
            Exec("INSERT INTO core_license.serverlicense (serverlicensekey, licensekey, servername, proccount, encryptcontent) "
                + "VALUES (nextval('core_license.zeq_serverlicense'), @k, @h, 1, @c)",
                "k", licKey, "h", host, "c", new ServerLicense().getEncryptStr(host, 1, licName, Agency));
        }

        public void AssignUser(int licKey, string licName)
        {
            Exec("INSERT INTO core_license.userlicense (usrkey, licensekey, encryptcontent) VALUES (@u, @k, @c)",
                "u", UserKey, "k", licKey, "c", new UserLicense().getEncryptStr(UserKey, licName, Agency));
        }

        public LicenseCheck Check()
        {
            // Clears the cache so the new check reads the current rows.
            LicenseCheck.ClearLicenseCache();
            return new LicenseCheck(Provider, Agency) { HostName = Host };
        }

        private void Cleanup()
        {
            // Deletes children before parents: audit licences, details and audit users, then user
            // and server licences, then licences and users. The C# string gives LIKE 'xt\_%',
            // where the escaped underscore matches a literal one, so only names starting with xt_
            // are removed.
            Exec("DELETE FROM core_license_audit.licenses WHERE auditdetailkey IN (SELECT d.detailskey FROM core_license_audit.details d "
                + "JOIN core_license_audit.users u ON u.userskey = d.audituserkey WHERE u.userkey >= @k)", "k", UserKey);
            Exec("DELETE FROM core_license_audit.details WHERE audituserkey IN (SELECT userskey FROM core_license_audit.users WHERE userkey >= @k)", "k", UserKey);
            Exec("DELETE FROM core_license_audit.users WHERE userkey >= @k", "k", UserKey);
            Exec("DELETE FROM core_license.userlicense WHERE usrkey >= @k OR licensekey IN (SELECT licensekey FROM core_license.license WHERE licensename LIKE 'xt\\_%')", "k", UserKey);
            Exec("DELETE FROM core_license.serverlicense WHERE servername = @h OR licensekey IN (SELECT licensekey FROM core_license.license WHERE licensename LIKE 'xt\\_%')", "h", Host);
            Exec("DELETE FROM core_license.license WHERE licensename LIKE 'xt\\_%'");
            // Removes every user from UserKey up, which includes the WELRIRIX8 row at UserKey + 1.
            Exec("DELETE FROM core_accesscontrol.zaccusr WHERE usrkey >= @k", "k", UserKey);
        }

        public void Dispose()
        {
            Cleanup();
            // The cache is cleared again so the next test starts without this test's licences.
            LicenseCheck.ClearLicenseCache();
            Provider.Dispose();
        }
    }
}
