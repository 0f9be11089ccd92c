/*
 * Database tests of the licence components, each made through ServerApplication.NewComponent,
 * which maps interface IX to class X bound to the user's connection. The tests cover adding,
 * reading, updating and deleting purchased licences, and the result codes for missing fields and
 * missing foreign rows. They also check savepoint rollback inside an outer transaction, the seat
 * limit on server licences, and user licences together with the licence cache. A new Db per test
 * deletes all xt_ rows before and after.
 */
using System;
using System.Collections;
using System.Linq;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class ComponentTests : IDisposable
    {
        private readonly Db _db = new Db();
        private readonly AccessUser _user;

        public ComponentTests()
        {
            _user = new AccessUser(_db.Provider, Db.UserKey);
        }

        public void Dispose()
        {
            _db.Dispose();
        }

        private PurchasedLicense NewPurchased(string name, string type, int count)
        {
            // NewComponent drops the leading I, so IPurchasedLicense yields a PurchasedLicense.
            PurchasedLicense lic = ServerApplication.NewComponent<IPurchasedLicense>(_user) as PurchasedLicense;
            lic.LicenseName = name;
            lic.LicenseType = type;
            // Content is encrypted from the agency key, name, type, seat count and an expiry one
            // year ahead.
            lic.LicenseContent = Db.Content(_db.Agency, name, type, count, DateTime.Now.AddYears(1));
            // Assert throws a ResultException on failure, so a failed add stops the test here.
            lic.Add().Assert();
            return lic;
        }

        private int Rows(string sql, params object[] nameValues)
        {
            return _db.Query(sql, nameValues).Rows.Count;
        }

        [Fact]
        public void PurchasedLicenseIsAddedReadUpdatedAndDeleted()
        {
            PurchasedLicense added = NewPurchased("xt_core", "Client", 3);
            Assert.True(added.LicenseKey > 1);
            // Add fills LicenseKey from the database and records the acting user's name, xt_user,
            // in addby.
            Assert.Equal("xt_user", _db.Query("SELECT addby FROM core_license.license WHERE licensekey = @k", "k", added.LicenseKey).Rows[0][0]);

            PurchasedLicense read = ServerApplication.NewComponent<IPurchasedLicense>(_user) as PurchasedLicense;
            read.LicenseKey = added.LicenseKey;
            // Setting only the key does not load the row; the first property read loads it and
            // sets IsLoaded.
            Assert.False(read.IsLoaded);
            Assert.Equal("xt_core", read.LicenseName);
            Assert.True(read.IsLoaded);

            read.LicenseType = "Server";
            read.Update().Assert();
            Assert.Equal(1, Rows("SELECT 1 FROM core_license.license WHERE licensekey = @k AND licensetype = 'Server'", "k", added.LicenseKey));

            read.Delete().Assert();
            Assert.Equal(0, Rows("SELECT 1 FROM core_license.license WHERE licensekey = @k", "k", added.LicenseKey));
        }

        [Fact]
        public void AMissingRequiredFieldFailsWithItsCodeAndWritesNoRow()
        {
            PurchasedLicense lic = ServerApplication.NewComponent<IPurchasedLicense>(_user) as PurchasedLicense;
            lic.LicenseName = "xt_core";
            lic.LicenseContent = "x";
            Result result = lic.Add();
            Assert.False(result.IsSuccess);
            // LicenseType is left unset, so Add fails with Errors.ErrRequiredValue plus 3 as its
            // first code and inserts nothing.
            Assert.Equal(Errors.ErrRequiredValue + 3, result[0].Code);
            Assert.Equal(0, Rows("SELECT 1 FROM core_license.license WHERE licensename = 'xt_core'"));

            ServerLicense server = ServerApplication.NewComponent<IServerLicense>(_user) as ServerLicense;
            server.ServerName = "xt-host";
            server.ProcessorCount = 1;
            server.EncryptedContent = "x";
            // A server licence without a purchased licence key fails with 3012001.
            Assert.Equal(3012001L, server.Add()[0].Code);
        }

        [Fact]
        public void AFailedSaveRollsBackToItsSavepointInsideAnOuterTransaction()
        {
            // Inside the outer transaction the first licence is written. The failing twin must
            // roll back only to its own savepoint, so after the commit exactly one xt_kept row
            // remains.
            _user.BeginTransaction("outer").Assert();
            NewPurchased("xt_kept", "Client", 1);
            PurchasedLicense twin = ServerApplication.NewComponent<IPurchasedLicense>(_user) as PurchasedLicense;
            twin.LicenseName = "xt_kept";
            twin.LicenseType = "Client";
            twin.LicenseContent = "x";
            Assert.False(twin.Add().IsSuccess);
            _user.CommitTransaction("outer").Assert();
            Assert.Equal(1, Rows("SELECT 1 FROM core_license.license WHERE licensename = 'xt_kept'"));
        }

        [Fact]
        public void ServerLicensesAreAssignedWhileLicensesRemain()
        {
            PurchasedLicense lic = NewPurchased("xt_core", "Server", 1);
            ServerLicense first = ServerApplication.NewComponent<IServerLicense>(_user) as ServerLicense;
            // This Add overload assigns the purchased licence to a host. After it,
            // VerifyServerLicense for xt_core on Db.Host returns true.
            first.Add(lic.LicenseKey, Db.Host, "xt_core", _user).Assert();
            Assert.Equal(1, Rows("SELECT 1 FROM core_license.serverlicense WHERE licensekey = @k AND servername = @h", "k", lic.LicenseKey, "h", Db.Host));
            Assert.True(_db.Check().VerifyServerLicense("xt_core"));

            ServerLicense second = ServerApplication.NewComponent<IServerLicense>(_user) as ServerLicense;
            // The licence was bought for one server, so a second host is refused with 3012001. An
            // unknown licence key such as 999999 gives 3012002 instead.
            Assert.Equal(3012001L, second.AddServerLicense(lic.LicenseKey, "xt-two", "xt_core", _user)[0].Code);
            Assert.Equal(3012002L, second.Add(999999, "xt-two", "xt_core", _user)[0].Code);

            // ServerLicenseFK1 lists the server licences that refer to this purchased licence,
            // here only the first one.
            Assert.Equal(new[] { first.ServerLicenseKey }, ((IEnumerable)lic.ServerLicenseFK1).Cast<ServerLicense>().Select(s => s.ServerLicenseKey).ToArray());

            first.ServerName = "xt-renamed";
            first.Update().Assert();
            Assert.Equal(1, Rows("SELECT 1 FROM core_license.serverlicense WHERE servername = 'xt-renamed'"));
            first.Delete().Assert();
            Assert.Equal(0, Rows("SELECT 1 FROM core_license.serverlicense WHERE licensekey = @k", "k", lic.LicenseKey));
        }

        [Fact]
        public void AServerLicenseNeedsAnExistingPurchasedLicense()
        {
            ServerLicense server = ServerApplication.NewComponent<IServerLicense>(_user) as ServerLicense;
            // ServerLicense.LicenseKey is an object, so the key is set on its own LicenseKey
            // property; 999999 matches no purchased licence.
            server.LicenseKey.LicenseKey = 999999;
            server.ServerName = Db.Host;
            server.ProcessorCount = 1;
            server.EncryptedContent = "x";
            Result result = server.Add();
            Assert.False(result.IsSuccess);
            Assert.Equal(3012002L, result[0].Code);
        }

        [Fact]
        public void AUserLicenseClearsTheLicenseCacheSoTheNextCheckSeesItAndIsRemoved()
        {
            LicenseCheck check = new LicenseCheck(_db.Provider, _db.Agency) { HostName = Db.Host };
            ArrayList mine;
            // This first call fills the static licence cache before any user licence exists.
            check.GetMyLicense(Db.UserKey, out mine).Assert();
            PurchasedLicense client = NewPurchased("xt_core", "Client", 5);
            // A server licence for xt_core on Db.Host is assigned as well as the client licence.
            _db.AssignServer(NewPurchased("xt_core", "Server", 1).LicenseKey, "xt_core");

            UserLicense userLicense = ServerApplication.NewComponent<IUserLicense>(_user) as UserLicense;
            userLicense.AccessUser = _user;
            userLicense.License = client;
            // Add with the licence name and agency builds the encrypted content. The next
            // GetMyLicense on the same check object sees xt_core, which shows the cache was
            // cleared.
            userLicense.Add("xt_core", _db.Agency).Assert();

            check.GetMyLicense(Db.UserKey, out mine).Assert();
            Assert.Equal(new object[] { "xt_core" }, mine.ToArray());
            Assert.Single(((IEnumerable)client.UserLicenseFK1).Cast<UserLicense>());

            userLicense.Delete().Assert();
            Assert.Equal(0, Rows("SELECT 1 FROM core_license.userlicense WHERE usrkey = @u", "u", Db.UserKey));
        }

        [Fact]
        public void AUserLicenseNeedsItsUser()
        {
            PurchasedLicense client = NewPurchased("xt_core", "Client", 5);
            UserLicense userLicense = ServerApplication.NewComponent<IUserLicense>(_user) as UserLicense;
            userLicense.License = client;
            userLicense.EncryptedContent = "x";
            Result result = userLicense.Add();
            // Without an AccessUser the add fails with 2998003.
            Assert.Equal(2998003L, result[0].Code);
        }
    }
}
