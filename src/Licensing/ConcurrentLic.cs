/*
 * Splits a license byte array into fixed fields: single bytes at positions 0, 1 and 8, and three
 * 16-bit values stored low byte first at 2–3, 4–5 and 6–7. The constructor parses at once, and the
 * properties only return the stored fields.
 */
namespace Welririx.Core.Licensing
{
    public class ConcurrentLic
    {
        private byte bDays;
        private byte bPktType;
        private byte bProd;
        private ushort uExp;
        private ushort uInstBy;
        private ushort uLicCount;

        public ConcurrentLic(byte[] licStr)
        {
            this.ParseSeat(licStr);
        }

        private void ParseSeat(byte[] licStr)
        {
            this.bPktType = licStr[0];
            this.bProd = licStr[1];
            // The high byte is shifted left eight bits and the low byte is OR-ed in, e.g. byte 2 =
            // 0x10 and byte 3 = 0x02 give 0x0210, which is 528. Indexes up to 8 are read, so an
            // array shorter than nine bytes throws IndexOutOfRangeException.
            this.uLicCount = licStr[3];
            this.uLicCount = (ushort) (this.uLicCount << 8);
            this.uLicCount = (ushort) (this.uLicCount | licStr[2]);
            this.uInstBy = licStr[5];
            this.uInstBy = (ushort) (this.uInstBy << 8);
            this.uInstBy = (ushort) (this.uInstBy | licStr[4]);
            this.uExp = licStr[7];
            this.uExp = (ushort) (this.uExp << 8);
            this.uExp = (ushort) (this.uExp | licStr[6]);
            this.bDays = licStr[8];
        }

        public byte ValidDays
        {
            get
            {
                return this.bDays;
            }
        }

        public ushort ExpireDay
        {
            get
            {
                return this.uExp;
            }
        }

        public byte Product
        {
            get
            {
                return this.bProd;
            }
        }

        public byte packageType
        {
            get
            {
                return this.bPktType;
            }
        }

        public ushort LicCount
        {
            get
            {
                return this.uLicCount;
            }
        }

        public ushort InstallBy
        {
            get
            {
                return this.uInstBy;
            }
        }
    }
}
