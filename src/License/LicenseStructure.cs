/*
 * Parses one decrypted license string of pipe-separated fields into read-only values: agency
 * number, name, type, license count and expiry text. Only the last-modified date can be set after
 * construction.
 */
using System;

namespace Welririx.Core.License
{
    [Serializable()]
	public class LicenseStructure : ILicenseStructure
	{
		private uint agencyNumber;
		private String licenseName;
		private String licenseType;
		private int numberLicense;
		private String expireDay;
        private DateTime lastModifiedDate;

		//paramterized constructor

		public LicenseStructure(String myLic)
		{
			this.agencyNumber = 0;
			this.numberLicense = 0;
			string[] json_obj;

			// The string needs at least five fields; for example "12|Sales|Server|0|" gives agency
			// 12, count 0 and an empty expiry. Fewer fields throw an index error, and non-numeric
			// fields 0 or 3 throw a FormatException.
			json_obj = myLic.Split('|');
			this.agencyNumber = uint.Parse(json_obj[0]);
			this.licenseName = json_obj[1];
			this.licenseType = json_obj[2];
			this.numberLicense = int.Parse(json_obj[3]);
			// Expiry stays raw text; callers parse it themselves.
			this.expireDay = json_obj[4];
		}

		public uint AgencyNumber
		{
			get{return this.agencyNumber;}
		}
		public string LicenseName
		{
			get{return this.licenseName;}
		}
		public string LicenseType
		{
			get{return this.licenseType;}
		}
		public int NumberLicense
		{
			get{return this.numberLicense;}
		}
		public string ExpireDay
		{
			get{return this.expireDay;}
		}

        public DateTime LastModifiedDate
        {
            get { return this.lastModifiedDate; }
            set { lastModifiedDate = value; }
        }
	}

    
}
