/*
 * Checks the readers that turn licensing byte arrays into fields. Each structure takes its bytes
 * in the constructor and reads them at fixed offsets. Numbers of two or four bytes are stored low
 * byte first, so 0x34, 0x12 reads as 0x1234.
 */
using System.Collections;
using Welririx.Core.Licensing;
using Xunit;

namespace Welririx.Core.License.Tests
{
    public class LicensingPacketTests
    {
        [Fact]
        public void AccessFormReadsTopicAndWordsOfAnActiveId()
        {
            // The id sits in bytes 0–1 and the topic starts at byte 2. The four words start at
            // bytes 42, 44, 46 and 48.
            byte[] bytes = new byte[50];
            bytes[0] = 7;
            bytes[2] = (byte)'T';
            bytes[42] = 1; bytes[44] = 2; bytes[46] = 3; bytes[48] = 4;
            AccessForm form = new AccessForm(bytes);
            Assert.Equal(7, form.AccId);
            Assert.Equal('T', form.Topic[0]);
            Assert.Equal(new ushort[] { 1, 2, 3, 4 }, new[] { form.AccMask, form.Access, form.ImpAcc, form.Flags });
        }

        [Fact]
        public void AccessFormOfIdZeroOrAllOnesReadsNothingMore()
        {
            // With an id of 0 or 0xFFFF, reading stops after the two id bytes. A two-byte array
            // therefore does not run short, and the later words stay 0.
            Assert.Equal(0, new AccessForm(new byte[] { 0, 0 }).AccMask);
            Assert.Equal(0xFFFF, new AccessForm(new byte[] { 0xFF, 0xFF }).AccId);
        }

        [Fact]
        public void AccessRefReadsItsEightBytes()
        {
            AccessRef r = new AccessRef(new byte[] { 5, 0, (byte)'M', 0x34, 0x12, (byte)'S', 9, 0 });
            Assert.Equal(5, r.AccId);
            Assert.Equal('M', r.ModClass);
            Assert.Equal(0x1234, r.ModID);
            Assert.Equal('S', r.ModSuffix);
            Assert.Equal(9, r.ModExtension);
        }

        [Fact]
        public void ConcurrentLicReadsLowByteFirst()
        {
            // packageType and Product take one byte each. After them, 0x0A,0x00 gives LicCount 10,
            // 0x01,0x02 gives InstallBy 0x0201, and 0x10,0x00 gives ExpireDay 16. The last byte,
            // 30, is ValidDays.
            ConcurrentLic lic = new ConcurrentLic(new byte[] { 2, 3, 0x0A, 0x00, 0x01, 0x02, 0x10, 0x00, 30 });
            Assert.Equal(2, lic.packageType);
            Assert.Equal(3, lic.Product);
            Assert.Equal(10, lic.LicCount);
            Assert.Equal(0x0201, lic.InstallBy);
            Assert.Equal(0x10, lic.ExpireDay);
            Assert.Equal(30, lic.ValidDays);
        }

        [Fact]
        public void EnterpriseLicReadsLowByteFirst()
        {
            // MaxConcur reads 0x2C,0x01 low byte first as 0x012C, which is 300. The four words
            // follow it, two bytes each.
            EnterpriseLic lic = new EnterpriseLic(new byte[] { 4, 0x2C, 0x01, 1, 0, 2, 0, 3, 0, 4, 0 });
            Assert.Equal(4, lic.PackageType);
            Assert.Equal(300, lic.MaxConcur);
            Assert.Equal(new ushort[] { 1, 2, 3, 4 }, new[] { lic.DbWord, lic.ProdWord, lic.AdminHold, lic.InstallBy });
        }

        [Fact]
        public void ModLicenseReadsFieldsAndKeepsLicInfo()
        {
            // The layout is a four-byte CompKey, a one-byte class, a two-byte ModId, a one-byte
            // suffix, a two-byte extension and a four-byte Product, 14 bytes in all.
            ModLicense lic = new ModLicense(new byte[] { 1, 0, 0, 0, (byte)'C', 2, 0, (byte)'X', 3, 0, 4, 0, 0, 0 });
            Assert.Equal(1u, lic.CompKey);
            Assert.Equal('C', lic.ModClass);
            Assert.Equal(2, lic.ModId);
            Assert.Equal('X', lic.ModSuffix);
            Assert.Equal(3, lic.ModExtension);
            Assert.Equal(4u, lic.Product);
            Hashtable info = new Hashtable();
            lic.SetLicInfo(info);
            // SetLicInfo keeps the table it is given rather than a copy, so later changes to that
            // table show through GetLicInfo.
            Assert.Same(info, lic.GetLicInfo());
        }

        [Fact]
        public void NewLicenseSplitsNamespaceAndProduct()
        {
            // The part before '+' is the namespace, and the number after it becomes Product.
            NewLicense lic = new NewLicense("Core.Records+12");
            Assert.Equal("Core.Records", lic.LicNamespace);
            Assert.Equal(12u, lic.Product);
        }
    }
}
