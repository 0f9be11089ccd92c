/*
 * Sets up licences for one product against the database named in the environment, then audits a
 * login. It makes sure the access user row exists, and finds or records a Server and a Client
 * purchased licence. It assigns the server licence to this host and the client licence to the
 * user, unless they are already assigned. It prints the user's licences, then audits a login
 * through a session built in memory. Every step looks for existing data before adding any, and the
 * process returns 1 when a setting is missing and 0 at the end.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.SessionState;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;
using Welririx.Core.License;
using Welririx.Core.License.Audit;

// A server application's part, end to end: its user, a Server and a Client licence of one product,
// their assignment to this host and to the user, the user's licences, and the audit of a login.
// Settings: WELRIRIX_CONNECTION and WELRIRIX_AGENCY_ID (see the README). It runs again on the same database.
internal static class Program
{
    /// <summary>
    /// Fixed key of the example user; the audit read at the end builds its session entry name from
    /// it, e.g. audit_100_information.
    /// </summary>
    private const int UserKey = 100;
    /// <summary>
    /// Product name written into each licence's encrypted content and LicenseName, and the value
    /// that Purchase and both assignment checks compare against.
    /// </summary>
    private const string Product = "EXAMPLE";

    private static int Main()
    {
        uint agency = ServerApplication.AgencyID;
        string connection = Environment.GetEnvironmentVariable("WELRIRIX_CONNECTION");
        // An agency of 0 counts as not configured, just like an empty or missing connection
        // string.
        if (agency == 0 || string.IsNullOrEmpty(connection))
        {
            Console.Error.WriteLine("Set WELRIRIX_CONNECTION and WELRIRIX_AGENCY_ID (see the README).");
            return 1;
        }
        CDBProvider provider = new CDBProvider(connection);

        System.Data.DataSet ignored = null;
        // ON CONFLICT DO NOTHING leaves an existing row of key 100 untouched, so a username stored
        // earlier is kept.
        DataServices.ExecSQL(provider, "INSERT INTO Core_AccessControl.ZACCUSR (USRKEY, USERNAME) VALUES (@k, @n) ON CONFLICT DO NOTHING",
            new DBParameterCollection { { "k", UserKey }, { "n", "example" } }, ref ignored).Assert();
        // Only the key is set here. Reading UserName on the next line loads the row, while UserKey
        // reads the field directly without loading.
        AccessUser user = new AccessUser(provider, UserKey);
        Console.WriteLine("Access user {0}: {1}", user.UserKey, user.UserName);

        // Server is recorded with count 1 and Client with count 10. Each call returns the existing
        // key when a licence of that type for the product is already recorded.
        int server = Purchase(user, "Server", 1, agency);
        int client = Purchase(user, "Client", 10, agency);

        LicenseCheck check = new LicenseCheck(provider, agency);
        if (check.VerifyServerLicense(Product))
        {
            Console.WriteLine("Server licence already assigned to {0}", Dns.GetHostName());
        }
        else
        {
            // The component is made for the user; Add binds the server licence key to this host
            // name and the product.
            ServerLicense assignment = ServerApplication.NewComponent<IServerLicense>(user) as ServerLicense;
            Console.WriteLine("Assign server licence to {0}: {1}", Dns.GetHostName(), assignment.Add(server, Dns.GetHostName(), Product, user));
        }

        ArrayList mine;
        // mine receives the product names assigned to user 100, and Contains compares them as
        // strings against Product.
        check.GetMyLicense(UserKey, out mine).Assert();
        if (mine.Contains(Product))
        {
            Console.WriteLine("Client licence already assigned to the user");
        }
        else
        {
            UserLicense assignment = ServerApplication.NewComponent<IUserLicense>(user) as UserLicense;
            assignment.AccessUser = user;
            // The purchased licence given here carries only the client licence key.
            assignment.License = Load(user, client);
            Console.WriteLine("Assign client licence to the user: {0}", assignment.Add(Product, agency));
        }

        // A new LicenseCheck reads the list again after any assignment above and overwrites mine
        // through the out parameter.
        new LicenseCheck(provider, agency).GetMyLicense(UserKey, out mine).Assert();
        Console.WriteLine("GetMyLicense({0}): {1}", UserKey, string.Join(", ", mine.Cast<string>()));

        HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
        // The session has a new GUID id and a 20-minute timeout, is marked new, uses cookies and
        // in-process mode, and is writable.
        SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(Guid.NewGuid().ToString(),
            new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        new User().Update(new UserAuditContext(user, AuditType.Login, context.Session));
        // The entry name puts the user key between the parts, as in audit_100_information, and the
        // value is cast to User.AuditUserInformation.
        User.AuditUserInformation audit = (User.AuditUserInformation)context.Session["audit_" + UserKey + "_information"];
        Console.WriteLine("Audited login: audit user {0}, detail {1}, logout time {2}", audit.User.AuditUserKey, audit.Detail.DetailsKey, audit.Detail.LogoutTime);
        return 0;
    }

    /// <summary>The key of the product's licence of that type, recorded now when the agency has none.</summary>
    private static int Purchase(AccessUser user, string type, int count, uint agency)
    {
        LicenseCheck check = new LicenseCheck(user.GetProvider(), agency);
        // Type Server reads the purchased server licences by ID; any other type, such as Client,
        // reads GetUserLicense.
        Hashtable held = type == "Server" ? check.GetPurchasedServerLicensesByID() : check.GetUserLicense();
        foreach (DictionaryEntry entry in held)
        {
            // The first entry whose licence name equals the product wins, and its hashtable key is
            // returned as the licence key.
            if (((LicenseStructure)entry.Value).LicenseName == Product)
            {
                Console.WriteLine("{0} licence {1} already recorded", type, entry.Key);
                return (int)entry.Key;
            }
        }
        PurchasedLicense lic = ServerApplication.NewComponent<IPurchasedLicense>(user) as PurchasedLicense;
        string content;
        // The content is encrypted from the agency, product, type, count and an expiry one year
        // after today, and comes back through content.
        lic.getEncryptStr(new Hashtable { { "Agency", agency.ToString() }, { "Name", Product }, { "Type", type },
            { "Licnumber", count }, { "Expire", DateTime.Today.AddYears(1) } }, out content).Assert();
        lic.LicenseName = Product;
        lic.LicenseType = type;
        lic.LicenseContent = content;
        Result result = lic.Add();
        // The result and the new key are printed before the result is asserted.
        Console.WriteLine("Record {0} licence: {1}, key {2}", type, result, lic.LicenseKey);
        result.Assert();
        LicenseCheck.ClearLicenseCache();
        return lic.LicenseKey;
    }

    private static PurchasedLicense Load(AccessUser user, int key)
    {
        PurchasedLicense lic = ServerApplication.NewComponent<IPurchasedLicense>(user) as PurchasedLicense;
        // Only LicenseKey is set; the client assignment takes this object as its License.
        lic.LicenseKey = key;
        return lic;
    }
}
