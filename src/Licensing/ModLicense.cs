using System;

namespace Welririx.Core.Licensing
{
	public class ModLicense
	{
		private uint	dwKey;
		private char	cModClass;
		private ushort	uModId;
		private char	cModSuffix;
		private ushort	uModExt;
		private uint	dwProduct;
		/// <summary>
		/// Stays null until SetLicInfo is called.
		/// </summary>
		private object licInfo;
		// object for LicenseInfo Structure

		public ModLicense(byte[] myByte)
		{
			dwKey		= BitConverter.ToUInt32(myByte, 0);
			// The single byte becomes a char of 0-255 directly, with no text decoding.
			cModClass	= ((char)myByte[4]);
			uModId		= BitConverter.ToUInt16(myByte, 5);
			cModSuffix	= ((char)myByte[7]);
			uModExt		= BitConverter.ToUInt16(myByte, 8);
			dwProduct	= BitConverter.ToUInt32(myByte, 10);
		}
		/// <summary>
		/// get dwKey
		/// </summary>
		public uint CompKey
		{
				get{return this.dwKey;}
		}
		/// <summary>
		/// get cModClass
		/// </summary>
		public char ModClass
		{
			get{return this.cModClass;}
		}
		/// <summary>
		/// get uModId
		/// </summary>
		public ushort ModId
		{
			get{return this.uModId;}
		}
		/// <summary>
		/// get cModSuffix
		/// </summary>
		public char ModSuffix
		{
			get{return this.cModSuffix;}
		}
		/// <summary>
		/// get uModExt
		/// </summary>
		public ushort ModExtension
		{
			get{return this.uModExt;}
		}
		/// <summary>
		/// get dwProduct
		/// </summary>
		public uint Product
		{
			get{return this.dwProduct;}
		}
		/// <summary>
		/// get licInfo
		/// </summary>
		public object GetLicInfo()
		{
			return this.licInfo;
		}
		/// <summary>
		/// Sets the LicInfo
		/// </summary>
		/// <param name="mylic"> an object</param>
		public void SetLicInfo(object mylic)
		{
			this.licInfo = mylic;
		}
	}
}
