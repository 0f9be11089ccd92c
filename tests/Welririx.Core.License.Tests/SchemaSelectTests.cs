/*
 * Exercises user-license lookups and schema-driven selects against rows that each test adds
 * through _db. UserLicenseCollection lists the users of a license and the licenses of a user.
 * SchemaLoader builds a CDBSchema from a common ID, which DataSource.Init then uses for
 * Select_AsSingleTable.
 */
using System;
using System.Collections;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class SchemaSelectTests : IDisposable
    {
        private readonly Db _db = new Db();

        public void Dispose()
        {
            _db.Dispose();
        }

        [Fact]
        public void UsersOfALicenseAndLicensesOfAUserComeFromTheJoinedSchemas()
        {
            int core = _db.License("xt_core", "Client", 3, DateTime.Now.AddYears(1));
            int other = _db.License("xt_other", "Client", 3, DateTime.Now.AddYears(1));
            _db.AssignUser(core, "xt_core");
            _db.AssignUser(other, "xt_other");
            // An extra userlicense row is added for user key 1, yet the lookup below still returns
            // only Db.UserKey for this license.
            _db.Exec("INSERT INTO core_license.userlicense (usrkey, licensekey, encryptcontent) VALUES (1, @k, 'x')", "k", core);
            ArrayList list;
            new UserLicenseCollection().GetUsersList(_db.Provider, core, out list).Assert();
            Assert.Equal(new object[] { Db.UserKey }, list.ToArray());
            new UserLicenseCollection().GetLicensesforUser(_db.Provider, Db.UserKey, out list).Assert();
            // The list is sorted so the comparison does not depend on row order. The expected
            // order assumes core has the lower key.
            list.Sort();
            Assert.Equal(new object[] { core, other }, list.ToArray());
        }

        [Fact]
        public void AnUnknownCommonIdFails()
        {
            CDBSchema schema = null;
            SchemaLoader loader = ServerApplication.GetSchemaLoader(_db.Provider);
            // An unknown common ID gives a failed Result, while a known one succeeds and fills
            // schema.
            Assert.False(loader.GenerateSchemaByCommonID("Core.License", "UserLicense.Nowhere", ref schema).IsSuccess);
            Assert.True(loader.GenerateSchemaByCommonID("Core.License", "UserLicense.License", ref schema).IsSuccess);
            DataSetPager pager = null;
            DataSource source = new DataSource();
            source.Init(schema, _db.Provider);
            DBOperativeCollection select = new DBOperativeCollection { new IDOperativeByCommonID("Core.License", "UserLicense.AccessUser.UserKey") };
            // Selecting UserLicense.AccessUser.UserKey by common ID against this schema also fails
            // through the Result rather than an exception.
            Assert.False(source.Select_AsSingleTable(select, new DBOperativeCollection(), ref pager).IsSuccess);
        }
    }
}
