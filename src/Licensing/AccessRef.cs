using System;

namespace Welririx.Core.Licensing
    {
    /// <summary>
    /// A reference from an access entry to a module.
    /// </summary>
    public class AccessRef
    {
        /// <summary>
        /// Fields used in creating access references.
        /// </summary>
        private System.UInt16 uAccId;
        private char cModClass;
        private System.UInt16 uModId;
        private char cModSuffix;
        private System.UInt16 uModExt;
        /// <summary>
        /// Creates an access reference given a byte array.
        /// </summary>
        /// <param name="myByte"></param>
        public AccessRef(byte[] myByte)
        {
            // Layout is 8 bytes: id at 0, class byte at 2, module id at 3, suffix byte at 5,
            // extension at 6.
            uAccId = System.BitConverter.ToUInt16(myByte, 0);
            this.cModClass = (char) myByte[2];
            // Module id starts at odd offset 3, straddling bytes 3 and 4.
            this.uModId = System.BitConverter.ToUInt16(myByte, 3);
            this.cModSuffix = (char) myByte[5];
            // Reads bytes 6 and 7, so the array needs at least 8 bytes or this throws.
            this.uModExt = System.BitConverter.ToUInt16(myByte, 6);
        }
        /// <summary>
        /// Access Reference Properties
        /// </summary>
        public System.UInt16 AccId
        {
            get
            {
                return uAccId;
            }
        }

        public char ModClass
        {
            get
            {
                return cModClass;
            }
        }

        public System.UInt16 ModID
        {
            get
            {
                return uModId;
            }
        }

        public char ModSuffix
        {
            get
            {
                return cModSuffix;
            }
        }

        public System.UInt16 ModExtension
        {
            get
            {
                return uModExt;
            }
        }
    }
}
