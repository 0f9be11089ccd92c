/*
 * Database tests of the session audit, run by calling User.Update with a UserAuditContext. Each
 * test gets a new Db, which clears earlier test rows and inserts the test users. The constructor
 * gives the test user an xt_core client licence with 3 seats, assigns it to that user, and assigns
 * an xt_core server licence to this machine's host name. The tests then read the audit tables back
 * through Rows and inspect what the audit stored in the session.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.SessionState;
using Welririx.Core.AccessControl;
using Welririx.Core.License.Audit;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class AuditTests : IDisposable
    {
        private readonly Db _db = new Db();
        private readonly AccessUser _user;

        public AuditTests()
        {
            _user = new AccessUser(_db.Provider, Db.UserKey);
            int client = _db.License("xt_core", "Client", 3, DateTime.Now.AddYears(1));
            // The server licence goes to Dns.GetHostName(), the machine the test runs on, not to
            // Db.Host.
            _db.AssignServer(_db.License("xt_core", "Server", 1, DateTime.Now.AddYears(1)), "xt_core", Dns.GetHostName());
            _db.AssignUser(client, "xt_core");
        }

        public void Dispose()
        {
            _db.Dispose();
        }

        private static HttpSessionState NewSession()
        {
            // Builds an in-process HttpContext with an InProc session container, so the audit has
            // a real HttpSessionState without a web server; the session timeout is 20 minutes.
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("xt", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return context.Session;
        }

        private void Audit(AccessUser user, AuditType type, HttpSessionState session)
        {
            // A new User component is made for each call, so anything that carries over between
            // calls has to live in the database or in the session.
            new User().Update(new UserAuditContext(user, type, session));
        }

        private System.Data.DataTable Rows(int userKey)
        {
            // The LEFT JOINs give one row per audit licence. An audit user without details still
            // gives one row with null detail and licence columns, and a user key with no audit
            // user gives no rows.
            return _db.Query("SELECT d.detailskey, d.logintime, d.logouttime, u.lastlogout, l.licensename FROM core_license_audit.users u "
                + "LEFT JOIN core_license_audit.details d ON d.audituserkey = u.userskey "
                + "LEFT JOIN core_license_audit.licenses l ON l.auditdetailkey = d.detailskey WHERE u.userkey = @u", "u", userKey);
        }

        [Fact]
        public void AFirstCallWritesTheAuditUserItsDetailAndItsLicenses()
        {
            HttpSessionState session = NewSession();
            Audit(_user, AuditType.Login, session);
            System.Data.DataTable rows = Rows(Db.UserKey);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("xt_core", rows.Rows[0]["licensename"]);
            // The first call sets the logout time five seconds after the login time and copies it
            // into users.lastlogout.
            Assert.Equal(((DateTime)rows.Rows[0]["logintime"]).AddSeconds(5), rows.Rows[0]["logouttime"]);
            Assert.Equal(rows.Rows[0]["logouttime"], rows.Rows[0]["lastlogout"]);
            // The session key is built as "audit_" + user key + "_information", for example
            // audit_900001_information.
            Assert.NotNull(session["audit_" + Db.UserKey + "_information"]);

            Detail detail = new Detail();
            User audited = (User)((User.AuditUserInformation)session["audit_" + Db.UserKey + "_information"]).User;
            Assert.Single(((System.Collections.IEnumerable)audited.Details).Cast<Detail>());
            Assert.Single(((System.Collections.IEnumerable)((Detail)((User.AuditUserInformation)session["audit_" + Db.UserKey + "_information"]).Detail).Licenses).Cast<Welririx.Core.License.Audit.License>());
            // Audit components refuse Detail.Add and User.Delete by throwing
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => detail.Add());
            Assert.Throws<NotSupportedException>(() => audited.Delete());
        }

        [Fact]
        public void LaterCallsMoveTheLogoutTimeAndPostbacksWaitFiveMinutes()
        {
            HttpSessionState session = NewSession();
            Audit(_user, AuditType.Login, session);
            object firstLogout = Rows(Db.UserKey).Rows[0]["logouttime"];
            // A postback right after login leaves the logout time where it was, while the later
            // Logout call moves it and updates lastlogout to match.
            Audit(_user, AuditType.PostBack, session);
            Assert.Equal(firstLogout, Rows(Db.UserKey).Rows[0]["logouttime"]);
            Audit(_user, AuditType.Logout, session);
            DateTime logout = (DateTime)Rows(Db.UserKey).Rows[0]["logouttime"];
            Assert.NotEqual(firstLogout, logout);
            Assert.Equal(logout, Rows(Db.UserKey).Rows[0]["lastlogout"]);
        }

        [Fact]
        public void AFirstCallThatFailsToWriteTheAuditUserIsStartedAgainByTheNextCall()
        {
            HttpSessionState session = NewSession();
            // Renaming the user makes the first audit call throw, and the test checks it leaves no
            // audit rows. After the name is restored, a Logout call on the same session still
            // writes everything, so the failed call left nothing in the session that blocks a new
            // start.
            _db.Exec("UPDATE core_accesscontrol.zaccusr SET username = @n WHERE usrkey = @k", "n", "xt_user_with_a_long_name", "k", Db.UserKey);
            Assert.ThrowsAny<Exception>(() => Audit(new AccessUser(_db.Provider, Db.UserKey), AuditType.Login, session));
            Assert.Equal(0, Rows(Db.UserKey).Rows.Count);
            _db.Exec("UPDATE core_accesscontrol.zaccusr SET username = 'xt_user' WHERE usrkey = @k", "k", Db.UserKey);
            Audit(new AccessUser(_db.Provider, Db.UserKey), AuditType.Logout, session);
            Assert.Equal("xt_core", Rows(Db.UserKey).Rows[0]["licensename"]);
        }

        [Fact]
        public void WithoutASessionNothingIsWritten()
        {
            // With a null session and no HttpContext.Current the call writes no audit row at all.
            Audit(_user, AuditType.Login, null);
            Assert.Equal(0, Rows(Db.UserKey).Rows.Count);
        }

        [Fact]
        public void TheWelririx8AccountGetsNoLicenseRows()
        {
            // Db inserts this key with the user name WELRIRIX8. The audit writes its user and
            // detail rows, but the licence column comes back DBNull because no licence rows are
            // written.
            Audit(new AccessUser(_db.Provider, Db.UserKey + 1), AuditType.Login, NewSession());
            System.Data.DataTable rows = Rows(Db.UserKey + 1);
            Assert.Equal(1, rows.Rows.Count);
            Assert.IsType<DBNull>(rows.Rows[0]["licensename"]);
        }
    }
}
