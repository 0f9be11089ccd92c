/*
 * Adds typed LicenseType and LicenseName accessors to the generated license collection, reading
 * and writing by column name through the GetDataValue and SetDataValue lookups inherited from its
 * base.
 */
using System;

namespace Welririx.Core.License
{
    [Serializable]
    public class PurchasedLicenseCollection : PurchasedLicenseCollectionBase, IPurchasedLicenseCollection
    {
        public PurchasedLicenseCollection() : base()
        { 
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LICENSETYPE"));

        }

		public string LicenseType
		{
			get
			{ 
				// The direct cast throws InvalidCastException if the stored value is not a string.
				return (string)GetDataValue("LICENSETYPE"); 
			}
			set 
			{
				// The Result returned by SetDataValue is discarded, so a rejected value goes
				// unreported to the caller.
				SetDataValue("LICENSETYPE", value);
			}
		}
		public string LicenseName
		{
			get
			{ 
				return (string)GetDataValue("LICENSENAME"); 
			}
			set 
			{
				SetDataValue("LICENSENAME", value);
			}
		}
    };
}
