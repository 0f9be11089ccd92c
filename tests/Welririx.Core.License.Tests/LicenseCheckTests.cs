/*
 * Runs LicenseCheck and the license collection classes against rows that each test adds through
 * _db, and checks which licenses land in the purchased, expired, user, server and per-user lists.
 * xUnit builds a new instance for each test and calls Dispose after it, so each test gets its own
 * _db. Most tests add their rows before calling _db.Check(). The cache test shows that lists an
 * instance has already loaded do not see later rows until LicenseCheck.ClearLicenseCache is
 * called.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class LicenseCheckTests : IDisposable
    {
        private readonly Db _db = new Db();

        public void Dispose()
        {
            _db.Dispose();
        }

        [Fact]
        public void PurchasedAndExpiredLicensesSplitOnTheRealDateInAnyCulture()
        {
            // The thread culture is saved and switched to en-GB, which writes dates day first. The
            // current license expires on 31 January, and a day above 12 gives no valid date if day
            // and month are read the other way round.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            int current = _db.License("xt_current", "Client", 3, new DateTime(DateTime.Now.Year + 1, 1, 31));
            // Yesterday's date puts this license past its expiry whatever time the test runs.
            int expired = _db.License("xt_expired", "Client", 3, DateTime.Now.AddDays(-1));
            Hashtable purchased, old;
            try
            {
                _db.Check().LoadPurchasedLicenses(out purchased).Assert();
                _db.Check().LoadExpiredLicenses(out old).Assert();
            }
            finally
            {
                // The culture is restored in finally, so a failing load cannot leave en-GB on the
                // thread for later tests. The asserts run only after the restore.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // Each license must show in exactly one of the two tables: the current one only in
            // purchased, the expired one only in old.
            Assert.True(purchased.ContainsKey(current));
            Assert.False(purchased.ContainsKey(expired));
            Assert.True(old.ContainsKey(expired));
            Assert.False(old.ContainsKey(current));
        }

        [Fact]
        public void ARowWhoseContentNamesAnotherLicenseIsLeftOut()
        {
            // The extra argument gives a content name that differs from the row's licensename. The
            // load leaves such a row out, and its Result is not asserted here.
            int forged = _db.License("xt_forged", "Client", 3, DateTime.Now.AddYears(1), "xt_other");
            Hashtable purchased;
            _db.Check().LoadPurchasedLicenses(out purchased);
            Assert.False(purchased.ContainsKey(forged));
        }

        [Fact]
        public void ContentOfAnotherAgencyMakesTheCheckThrow()
        {
            // The row is inserted directly, with its key taken from the sequence and content built
            // for agency _db.Agency + 1, one above this test's agency.
            _db.Exec("INSERT INTO core_license.license (licensekey, licensename, licensetype, licensecontent) "
                + "VALUES (nextval('core_license.zeq_license'), 'xt_alien', 'Client', @c)",
                "c", Db.Content(_db.Agency + 1, "xt_alien", "Client", 1, DateTime.Now.AddYears(1)));
            // Unlike the mismatched-name row, content of another agency makes GetUserLicense throw
            // ResultException instead of skipping the row.
            Assert.Throws<ResultException>(() => _db.Check().GetUserLicense());
        }

        [Fact]
        public void ClientAndServerLicensesAreListedByTypeKeyAndName()
        {
            int client = _db.License("xt_core", "Client", 3, DateTime.Now.AddYears(1));
            int server = _db.License("xt_core", "Server", 2, DateTime.Now.AddYears(1));
            LicenseCheck check = _db.Check();
            // GetUserLicense holds only the Client row, so the Server row with the same name is
            // absent. Server rows are found by key in GetPurchasedServerLicensesByID and by name
            // in GetPurchasedServerLicenses, whose values are LicenseStructure.
            Assert.True(check.GetUserLicense().ContainsKey(client));
            Assert.False(check.GetUserLicense().ContainsKey(server));
            Assert.True(check.GetPurchasedServerLicensesByID().ContainsKey(server));
            Assert.Equal("Server", ((LicenseStructure)check.GetPurchasedServerLicenses()["xt_core"]).LicenseType);
        }

        [Fact]
        public void AssignedServerLicensesAreThoseOfThisHost()
        {
            int server = _db.License("xt_core", "Server", 2, DateTime.Now.AddYears(1));
            _db.License("xt_other", "Server", 2, DateTime.Now.AddYears(1));
            LicenseCheck check = _db.Check();
            // No server assignment exists yet. The license verifies only after the assignment is
            // made and RefreshCurrentServerLicense reloads the list.
            Assert.False(check.VerifyServerLicense("xt_core"));
            _db.AssignServer(server, "xt_core");
            check.RefreshCurrentServerLicense().Assert();
            Assert.True(check.VerifyServerLicense("xt_core"));
            // xt_other is purchased but never assigned, so it stays unverified.
            Assert.False(check.VerifyServerLicense("xt_other"));
            Assert.Equal(new[] { "xt_core" }, new ArrayList(check.GetAssignedServerLicenses().Keys).ToArray());
            // After HostName changes and the list is refreshed again, the assigned list is empty,
            // since the assignment was made for the earlier host. This refresh's Result is not
            // asserted.
            check.HostName = "xt-elsewhere";
            check.RefreshCurrentServerLicense();
            Assert.Empty(check.GetAssignedServerLicenses());
        }

        [Fact]
        public void MyLicensesAreTheUsersThatThisServerHoldsThenTheEnterpriseOnes()
        {
            int client = _db.License("xt_core", "Client", 3, DateTime.Now.AddYears(1));
            _db.AssignServer(_db.License("xt_core", "Server", 2, DateTime.Now.AddYears(1)), "xt_core");
            // xt_notheld is assigned to the user but has no server assignment, and it is missing
            // from the result.
            _db.AssignUser(_db.License("xt_notheld", "Client", 3, DateTime.Now.AddYears(1)), "xt_notheld");
            // xt_ent has a Client count of 0 and no user assignment. It still appears, through its
            // server assignment, after the user's own licenses.
            _db.License("xt_ent", "Client", 0, DateTime.Now.AddYears(1));
            _db.AssignServer(_db.License("xt_ent", "Server", 2, DateTime.Now.AddYears(1)), "xt_ent");
            _db.AssignUser(client, "xt_core");
            ArrayList mine;
            _db.Check().GetMyLicense(Db.UserKey, out mine).Assert();
            // Order matters here: the user's xt_core comes before the enterprise xt_ent.
            Assert.Equal(new object[] { "xt_core", "xt_ent" }, mine.ToArray());
        }

        [Fact]
        public void ClearingTheCacheShowsNewLicenses()
        {
            LicenseCheck check = _db.Check();
            int before = check.GetUserLicense().Count;
            _db.License("xt_late", "Client", 1, DateTime.Now.AddYears(1));
            // The new row is not seen yet because this instance's loaded list is cached. After the
            // static ClearLicenseCache call, the same instance returns one more license.
            Assert.Equal(before, check.GetUserLicense().Count);
            LicenseCheck.ClearLicenseCache();
            Assert.Equal(before + 1, check.GetUserLicense().Count);
        }

        [Fact]
        public void LicenseCountsComeFromTheAssignedRows()
        {
            int server = _db.License("xt_core", "Server", 2, DateTime.Now.AddYears(1));
            int client = _db.License("xt_core", "Client", 2, DateTime.Now.AddYears(1));
            ServerLicenseCollection servers = new ServerLicenseCollection();
            int used;
            // The used count of the server license is 0 before any assignment and 1 after a single
            // AssignServer.
            servers.GetNumberOfUsedLicense(_db.Provider, server, out used).Assert();
            Assert.Equal(0, used);
            _db.AssignServer(server, "xt_core");
            servers.GetNumberOfUsedLicense(_db.Provider, server, out used).Assert();
            Assert.Equal(1, used);
            ArrayList names;
            servers.GetServerNames(_db.Provider, out names).Assert();
            Assert.Contains(Db.Host, names.ToArray());
            _db.AssignUser(client, "xt_core");
            // NumberOfaUserLicense counts the user assignments of the client license, which is 1
            // after the single AssignUser.
            new UserLicenseCollection().NumberOfaUserLicense(_db.Provider, client, out used).Assert();
            Assert.Equal(1, used);
        }

        [Fact]
        public void AQueryWithNoRowsKeepsItsTableAndADatabaseErrorIsAFailedResult()
        {
            System.Data.DataSet ds = null;
            // A query that matches no rows still succeeds, flagged IsNoDataFound, and ds receives
            // an empty first table instead of staying null.
            Result none = Welririx.Core.Data.DataServices.ExecSQL(_db.Provider, "SELECT * FROM core_license.license WHERE licensekey = -5", null, ref ds);
            Assert.True(none.IsSuccess);
            Assert.True(none.IsNoDataFound);
            Assert.Equal(0, ds.Tables[0].Rows.Count);
            // A query on a missing table comes back as a failed Result instead of an exception.
            Assert.False(Welririx.Core.Data.DataServices.ExecSQL(_db.Provider, "SELECT * FROM core_license.nowhere", null, ref ds).IsSuccess);
        }
    }
}
