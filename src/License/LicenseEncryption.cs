/*
 * Encrypts and decrypts license text with a Triple DES manager whose key is seeded from the agency
 * key. Text encrypted under one agency key can only be read back with that same key. Each call
 * builds a new manager and reports through a Result out parameter. A failure inside the manager
 * becomes a Result that is thrown as a ResultException, not just returned.
 */
using System;
using System.Security.Cryptography;
using Infor.Security.Cryptography;
using Infor.Security.Cryptography.EncryptionAlgorithms;

namespace Welririx.Core.License
{
    [Serializable()]
    public class LicenseEncryption
    {
        public struct LicenseEncryptionErrors
        {
            /// <summary>
            /// Codes carried by the Result raised when encryption or decryption throws.
            /// </summary>
            public const long EncryptionStringErr = 2997999L;
            public const long DecryptionStringErr = 2997998L;
        }



        public string EncryptString(string data, uint agencyKey, out Result result )
        {
            string encryptedData = null;
            result = Result.Success;
            try
            {
                // A zero agency key or empty input skips encryption, so the method returns null
                // with a Success result instead of failing.
                if (agencyKey != 0 && !string.IsNullOrEmpty(data))
                {
                    var encryptionManager = new EncryptionManager<TripleDESEncryption> { Algorithm = { KeySeed = agencyKey } };
                    encryptedData = encryptionManager.Encrypt(data);
                }
            }
            catch (Exception e)
            {
                // The error is added to the out Result and then thrown, so callers see the failure
                // as a ResultException.
                result = result.Add(new Result(
                    LicenseEncryptionErrors.EncryptionStringErr, 
                    ResultSeverity.Error, 
                    "Unable to encrypt license information. This may be due to the agency id set incorrectly in the Welririx8 configuration or the licenses are invalid.", 
                    e));
                throw new ResultException(result);
            }
            return encryptedData;
        }
        
        public string DecryptString(string encryptedData, uint agencyKey, out Result result)
        {
           string data = null;
           result = Result.Success;
           try
           {
               // Same guard as EncryptString: a zero key or empty text returns null with Success.
               if (agencyKey != 0 && !string.IsNullOrEmpty(encryptedData))
               {
                   var encryptionManager = new EncryptionManager<TripleDESEncryption> { Algorithm = { KeySeed = agencyKey } };
                   data = encryptionManager.Decrypt(encryptedData);
               }
            }
            catch(Exception e)
            {
                // The Result is replaced rather than added to, which matches EncryptString here
                // because it still holds Success.
                result = new Result(
                    LicenseEncryptionErrors.DecryptionStringErr, 
                    ResultSeverity.Error, 
                    "Unable to decrypt license information. This may be due to the agency id set incorrectly in the Welririx8 configuration or the licenses are invalid.", 
                    e);
               throw new ResultException(result);
            }    

            return data;
        }
        
    }
}
