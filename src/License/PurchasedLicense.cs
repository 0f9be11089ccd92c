using System;
namespace Welririx.Core.License
{
    using System.Collections;
    using Welririx.Core;
    using Infor.Security.Cryptography;

    [Serializable]
    public class PurchasedLicense : PurchasedLicenseBase, IPurchasedLicense
    {

#if !(IPSFUSION || MOBILE || CLOUD_WEB)
        public Result getEncryptStr(Hashtable licInfo, out string myLic)
        {
            myLic = null;
            Result result = Result.Success;
            if (licInfo == null || !licInfo.ContainsKey("Agency") || !licInfo.ContainsKey("Name") ||
                !licInfo.ContainsKey("Type") || !licInfo.ContainsKey("Licnumber") || !licInfo.ContainsKey("Expire"))
            {
                result = result.Add(2997000L, ResultSeverity.Error, "Not enough License Information");
                return result;
            }

            DateTime day = (DateTime) licInfo["Expire"];
            string strExpireDay = day.ToString(new System.Globalization.CultureInfo("en-US", false));
            string strMyLic = licInfo["Agency"] + "|" + licInfo["Name"] + "|" + licInfo["Type"] + "|" + licInfo["Licnumber"]
                + "|" + strExpireDay;
            LicenseEncryption le = new LicenseEncryption();
            uint agencykey = uint.Parse((string) licInfo["Agency"]);
            myLic = le.EncryptString(strMyLic, agencykey, out result);
            return result;
        }
#endif

        public Result getDecryptObj(uint agencyKey, string licStr, out Hashtable licInfo)
        {
            licInfo = new Hashtable();
            Result result = Result.Success;
            string decryptLicense = null;
            try
            {
#pragma warning disable 612
                LicenseEncryption le = new LicenseEncryption();
                decryptLicense = le.DecryptString(licStr, agencyKey, out result);
                LicenseStructure licStru = new LicenseStructure(decryptLicense);
                licInfo.Add("Agency", licStru.AgencyNumber);
                licInfo.Add("Name", licStru.LicenseName);
                licInfo.Add("Type", licStru.LicenseType);
                licInfo.Add("Licnumber", licStru.NumberLicense);
                licInfo.Add("Expire", DateTime.Parse(licStru.ExpireDay, new System.Globalization.CultureInfo("en-US", false)));
#pragma warning restore 612
            }
            catch (Exception e)
            {
                if (e!=null)
                {
                    result = result.Add(2997000L, ResultSeverity.Error, "Wrong License Information");
                }
            }
            return result;
        }

        public override Result Add()
        {
            Result res = Result.Success;

            res = BeginTransaction("A_1056_2997");
            if (res.IsSuccess)
            {
                try
                {
                    res = AddInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction("A_1056_2997");
                    }
                    else
                    {
                        res += RollBackTransaction("A_1056_2997");
                    }
                }
                catch (Exception e)
                {
                    res += RollBackTransaction("A_1056_2997");
                    res += new Result(ResultCode.ExceptionAdding,ResultSeverity.Error,e);
                }
            }
            return res;
        }

        public override Result Update()
        {
            Result res = Result.Success;

            res = BeginTransaction("U_1056_2997");
            if (res.IsSuccess)
            {
                try
                {
                    res = UpdateInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction("U_1056_2997");
                    }
                    else
                    {
                        res += RollBackTransaction("U_1056_2997");
                    }
                }
                catch (Exception e)
                {
                    res += RollBackTransaction("U_1056_2997");
                    res += new Result(ResultCode.ExceptionUpdating,ResultSeverity.Error,e);
                }
            }
            return res;
        }

        public override Result Delete()
        {
            Result res = Result.Success;

            res = BeginTransaction("D_1056_2997");
            if (res.IsSuccess)
            {
                try
                {
                    res = DeleteInternal();
                    if (res.IsSuccess)
                    {
                        res = CommitTransaction("D_1056_2997");
                    }
                    else
                    {
                        res += RollBackTransaction("D_1056_2997");
                    }
                }
                catch (Exception e)
                {
                    res += RollBackTransaction("D_1056_2997");
                    res += new Result(ResultCode.ExceptionDeleting,ResultSeverity.Error,e);
                }
            }
            return res;
        }
    }
}
