/*
 * Checks license content that is encrypted under an agency number, and the splitting of
 * pipe-separated license fields. LicenseEncryption turns text into another string and back again
 * with the same agency number. PurchasedLicense, ServerLicense and UserLicense build or read that
 * content, while LicenseStructure and UserLicStructure split plain text on '|'. Failures show up
 * in two ways here: DecryptString throws ResultException, while PurchasedLicense returns a failed
 * Result.
 */
using System;
using System.Collections;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class LicenseContentTests
    {
        private readonly LicenseEncryption _encryption = new LicenseEncryption();

        [Fact]
        public void EncryptedTextDecryptsWithTheSameAgencyKey()
        {
            Result result;
            string text = _encryption.EncryptString("12|Core|Server|5|", 55, out result);
            Assert.True(result.IsSuccess);
            Assert.NotEqual("12|Core|Server|5|", text);
            Assert.Equal("12|Core|Server|5|", _encryption.DecryptString(text, 55, out result));
        }

        [Fact]
        public void AnotherAgencyKeyOrDamagedTextFailsToDecrypt()
        {
            Result result;
            string text = _encryption.EncryptString("12|Core", 55, out result);
            // Decrypting with a key one off from 55 throws, and the exception carries a fixed
            // error code.
            ResultException wrongKey = Assert.Throws<ResultException>(() => _encryption.DecryptString(text, 56, out result));
            Assert.Equal(2997998L, wrongKey.Result[0].Code);
            // The character at index 10 is swapped between 'A' and 'B', so the damaged text always
            // differs from the original in exactly one place.
            string damaged = text.Substring(0, 10) + (text[10] == 'A' ? 'B' : 'A') + text.Substring(11);
            Assert.Throws<ResultException>(() => _encryption.DecryptString(damaged, 55, out result));
        }

        [Fact]
        public void AgencyZeroOrEmptyTextGivesNull()
        {
            Result result;
            // Agency 0 makes EncryptString return null, and empty input makes DecryptString return
            // null. The Result for the empty input is still a success.
            Assert.Null(_encryption.EncryptString("x", 0, out result));
            Assert.Null(_encryption.DecryptString("", 55, out result));
            Assert.True(result.IsSuccess);
        }

        [Fact]
        public void PurchasedLicenseContentRoundTrips()
        {
            DateTime expire = new DateTime(2031, 5, 6, 0, 0, 0);
            Hashtable info;
            new PurchasedLicense().getDecryptObj(77, Db.Content(77, "Core", "Client", 3, expire), out info).Assert();
            // Assert.Equal compares boxed objects here, so the types matter: Agency must come back
            // as uint 77 and Licnumber as int 3. An int 77 would not equal 77u.
            Assert.Equal(77u, info["Agency"]);
            Assert.Equal("Core", info["Name"]);
            Assert.Equal("Client", info["Type"]);
            Assert.Equal(3, info["Licnumber"]);
            Assert.Equal(expire, info["Expire"]);
        }

        [Fact]
        public void ContentWithAMissingFieldIsRefused()
        {
            string content;
            // Only Agency and Name are given, so the missing fields produce a failed Result with a
            // fixed code and leave content null.
            Result result = new PurchasedLicense().getEncryptStr(new Hashtable { { "Agency", "77" }, { "Name", "Core" } }, out content);
            Assert.False(result.IsSuccess);
            Assert.Equal(2997000L, result[0].Code);
            Assert.Null(content);
        }

        [Fact]
        public void ContentOfAnotherAgencyIsWrongLicenseInformation()
        {
            Hashtable info;
            // Content built for agency 77 but read as agency 78 fails without throwing, and the
            // Result's text reports wrong license information.
            Result result = new PurchasedLicense().getDecryptObj(78, Db.Content(77, "Core", "Client", 3, DateTime.Today), out info);
            Assert.False(result.IsSuccess);
            Assert.Contains("Wrong License Information", result.ToString());
        }

        [Fact]
        public void StructuresSplitTheirPipeSeparatedText()
        {
            LicenseStructure lic = new LicenseStructure("77|Core|Server|4|");
            Assert.Equal(77u, lic.AgencyNumber);
            Assert.Equal("Core", lic.LicenseName);
            Assert.Equal("Server", lic.LicenseType);
            Assert.Equal(4, lic.NumberLicense);
            // The trailing '|' in "77|Core|Server|4|" leaves an empty fifth field, which becomes
            // an ExpireDay of "".
            Assert.Equal("", lic.ExpireDay);
            UserLicStructure user = new UserLicStructure("42|Core");
            Assert.Equal(42, user.UserKey);
            Assert.Equal("Core", user.LicenseName);
        }

        [Fact]
        public void ServerAndUserContentDecryptToTheirFields()
        {
            Result result;
            // ServerLicense joins host, number and name with '|' before encrypting under agency 9.
            // UserLicense joins the user key and the name the same way.
            Assert.Equal("host|1|Core", _encryption.DecryptString(new ServerLicense().getEncryptStr("host", 1, "Core", 9), 9, out result));
            Assert.Equal("42|Core", _encryption.DecryptString(new UserLicense().getEncryptStr(42, "Core", 9), 9, out result));
        }
    }
}
