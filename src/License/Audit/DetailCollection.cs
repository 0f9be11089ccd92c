using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Data.Paging;
using Infor.Security.Cryptography;
using Welririx.Core.License;

namespace Welririx.Core.License.Audit
{
	/// <summary>
	/// Represents a collection of Detail components.
	/// </summary>
	[Serializable()]
	public class DetailCollection : DetailCollectionBase, Welririx.Core.License.Audit.IDetailCollection
	{
		/// <summary>   
		/// Constructs a new component collection.
		/// </summary> 
		public DetailCollection() : base()
		{}

		/// <summary>   
		/// Constructor for (de)serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public DetailCollection(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
