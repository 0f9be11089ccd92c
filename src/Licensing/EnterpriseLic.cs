/*
 * Splits a license byte array into a one-byte field at position 0 followed by five 16-bit values,
 * each stored low byte first in the pairs 1–2, 3–4, 5–6, 7–8 and 9–10. Parsing happens in the
 * constructor, and the properties return the stored values unchanged.
 */
namespace Welririx.Core.Licensing
{
    public class EnterpriseLic
    {
        private byte bPktType;
        private ushort prodWord;
        private ushort dbWord;
        private ushort maxConcur;
        private ushort adminHold;
        private ushort installBy;

        public EnterpriseLic(byte[] licStr)
        {
            this.ParseSeat(licStr);
        }

        /// <summary>
        /// Reads indexes 0 through 10, so the array needs at least eleven bytes or an
        /// IndexOutOfRangeException is thrown; any later bytes are ignored. Each value is the
        /// higher-index byte shifted left eight bits and OR-ed with the lower-index byte, e.g. byte
        /// 1 = 0xF4 and byte 2 = 0x01 give 0x01F4, which is 500.
        /// </summary>
        private void ParseSeat(byte[] licStr)
        {
            this.bPktType = licStr[0];
            this.maxConcur = licStr[2];
            this.maxConcur = (ushort) (this.maxConcur << 8);
            this.maxConcur = (ushort) (this.maxConcur | licStr[1]);
            this.dbWord = licStr[4];
            this.dbWord = (ushort) (this.dbWord << 8);
            this.dbWord = (ushort) (this.dbWord | licStr[3]);
            this.prodWord = licStr[6];
            this.prodWord = (ushort) (this.prodWord << 8);
            this.prodWord = (ushort) (this.prodWord | licStr[5]);
            this.adminHold = licStr[8];
            this.adminHold = (ushort) (this.adminHold << 8);
            this.adminHold = (ushort) (this.adminHold | licStr[7]);
            this.installBy = licStr[10];
            this.installBy = (ushort) (this.installBy << 8);
            this.installBy = (ushort) (this.installBy | licStr[9]);
        }

        public ushort AdminHold
        {
            get
            {
                return this.adminHold;
            }
        }

        public ushort DbWord
        {
            get
            {
                return this.dbWord;
            }
        }

        public ushort InstallBy
        {
            get
            {
                return this.installBy;
            }
        }

        public ushort MaxConcur
        {
            get
            {
                return this.maxConcur;
            }
        }

        public byte PackageType
        {
            get
            {
                return this.bPktType;
            }
        }

        public ushort ProdWord
        {
            get
            {
                return this.prodWord;
            }
        }
    }
}
