// Stand-in for the Infor.Security.Cryptography library, which no package registry serves: a small
// working replacement with only the members the licensing module calls. It is not the original
// library and makes no claim to produce its output.
namespace Infor.Security.Cryptography
{
    /// <summary>An algorithm that turns text into encrypted text and back.</summary>
    public interface IEncryptionAlgorithm
    {
        string Encrypt(string data);
        string Decrypt(string data);
    }

    /// <summary>Encrypts and decrypts text with an algorithm of type T, set up through Algorithm.</summary>
    public class EncryptionManager<T> where T : class, IEncryptionAlgorithm, new()
    {
        private readonly T _algorithm = new T();

        public T Algorithm
        {
            get { return _algorithm; }
        }

        public string Encrypt(string data)
        {
            return _algorithm.Encrypt(data);
        }

        /// <summary>Throws when the text was not encrypted with the same algorithm settings or is damaged.</summary>
        public string Decrypt(string data)
        {
            return _algorithm.Decrypt(data);
        }
    }
}
