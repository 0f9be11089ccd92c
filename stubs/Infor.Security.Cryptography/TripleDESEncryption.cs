// Stand-in for the Infor.Security.Cryptography library (see EncryptionManager.cs): Triple DES from
// System.Security.Cryptography, keyed by a seed, with the text as Base64.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Infor.Security.Cryptography.EncryptionAlgorithms
{
    /// <summary>
    /// Triple DES (CBC, PKCS7, a random IV in front) with a key derived from KeySeed; an HMAC of the
    /// encrypted bytes makes decryption with another seed, or of damaged text, throw.
    /// </summary>
    public class TripleDESEncryption : IEncryptionAlgorithm
    {
        private const int MacLength = 16;

        public uint KeySeed { get; set; }

        private byte[] Derive(string purpose, int length)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + ":" + KeySeed)).Take(length).ToArray();
            }
        }

        private byte[] Mac(byte[] data, int count)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Derive("mac", 32)))
            {
                return hmac.ComputeHash(data, 0, count).Take(MacLength).ToArray();
            }
        }

        private TripleDES Create()
        {
            TripleDES des = TripleDES.Create();
            des.Key = Derive("key", 24);
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        public string Encrypt(string data)
        {
            using (TripleDES des = Create())
            {
                des.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(data);
                byte[] cipher = des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                byte[] body = des.IV.Concat(cipher).ToArray();
                return Convert.ToBase64String(body.Concat(Mac(body, body.Length)).ToArray());
            }
        }

        public string Decrypt(string data)
        {
            byte[] all = Convert.FromBase64String(data);
            int bodyLength = all.Length - MacLength;
            if (bodyLength < 16 || !Mac(all, bodyLength).SequenceEqual(all.Skip(bodyLength)))
            {
                throw new CryptographicException("The text was not encrypted with this key or is damaged.");
            }
            using (TripleDES des = Create())
            {
                des.IV = all.Take(8).ToArray();
                byte[] plain = des.CreateDecryptor().TransformFinalBlock(all, 8, bodyLength - 8);
                return Encoding.UTF8.GetString(plain);
            }
        }
    }
}
