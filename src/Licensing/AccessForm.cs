/*
 * Turns one fixed-layout binary access record into read-only values. The constructor always reads
 * a 16-bit id from offset 0, and only when that id is neither 0 nor 0xFFFF does it read the rest,
 * so two bytes are enough for those two ids. The properties then hand back what was read.
 */
using System;

namespace Welririx.Core.Licensing
    {
    /// <summary>
    /// Summary description for AccessForm.
    /// </summary>
    /// 
    public class AccessForm
    {
        /// <summary>
        /// Fields used in creating access forms.
        /// </summary>
        private System.UInt16 uAccId;
        private System.UInt16 uAccMask;
        private System.UInt16 uAccess;
        private System.UInt16 uImpAcc;
        private System.UInt16 uFlags;
        private char[] szTopic = new char[40];
        /// <summary>
        /// Creates an access form given a byte array.
        /// </summary>
        /// <param name="myByte"></param>

        
        public AccessForm(byte[] myByte)
        {
            uAccId = System.BitConverter.ToUInt16(myByte, 0);
            // Reading the full record needs at least 50 bytes: 40 topic bytes at offsets 2 to 41,
            // then four 16-bit values at offsets 42, 44, 46 and 48; for the skipped ids these
            // fields stay zero.
            if (this.uAccId != 0 && this.uAccId != 0xFFFF)
                {
                for (int i=0; i<40; i++)
                    {
                        // Each byte is widened to a char as it is, with no text decoding.
                        this.szTopic[i] = (char) myByte[i+2];
                    }                   
                this.uAccMask = System.BitConverter.ToUInt16(myByte, 42);
                this.uAccess = System.BitConverter.ToUInt16(myByte, 44);
                this.uImpAcc = System.BitConverter.ToUInt16(myByte, 46);
                this.uFlags = System.BitConverter.ToUInt16(myByte, 48);
                }
        }
        /// <summary>
        /// Access Forms Properties
        /// </summary>
        public System.UInt16 AccId
        {
            get
            {
                return uAccId;
            }
        }

        public char[] Topic
        {
            get
            {
                // Returns the internal array itself, so changes made by callers alter this object.
                return szTopic;
            }
        }

        public System.UInt16 AccMask
        {
            get
            {
                return uAccMask;
            }
        }
        
        public System.UInt16 Access
        {
            get
            {
                return uAccess;
            }
        }
        
        public System.UInt16 ImpAcc
        {
            get
            {
                return uImpAcc;
            }
        }
        
        public System.UInt16 Flags
        {
            get
            {
                return uFlags;
            }
        }
    }
}
