/*
 * Splits a '+'-joined string into a namespace and product number. The number is kept as text and
 * parsed on every read of Product.
 */
using System;

namespace Welririx.Core.Licensing
{
	public class NewLicense
	{
		private String licNamespace;
		private String productNum;
		public NewLicense(String myString)
		{
			// Fewer than two parts throws an index error; parts after the second are ignored.
			String[] returnValues = myString.Split('+');
			this.licNamespace = returnValues[0];
			this.productNum = returnValues[1];
		}
		/// <summary>
		/// get LicNamespace
		/// </summary>
		public string LicNamespace
		{
			get{return this.licNamespace;}
		}
		/// <summary>
		/// get productNum
		/// </summary>
		public uint Product
		{
			get{return uint.Parse(this.productNum);}
		}
	}
}
