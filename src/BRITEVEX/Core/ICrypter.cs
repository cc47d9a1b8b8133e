/*
 * Declares cryptographic operations over byte arrays: MD5 hashing with or without a key, Rijndael
 * with a password, TripleDES with an explicit key and IV, RSA with XML-encoded keys, a combined
 * encrypt and decrypt pair, key generation, and signing with an XML private key verified against
 * an XML public key.
 */
namespace BRITEVEX.Core
{
    public interface ICrypter
    {
        byte[] GetHashMD5(byte[] data, string key);
        byte[] GetMD5(byte[] data);

        byte[] EncryptRijndael(byte[] data, string password);
        byte[] DecryptRijndael(byte[] data, string password);

        byte[] EncryptTripleDES(byte[] data, byte[] key, byte[] iv);
        byte[] DecryptTripleDES(byte[] data, byte[] key, byte[] iv);

        byte[] EncryptRSA(byte[] data, string xmlRSAPublicKey);
        byte[] DecryptRSA(byte[] data, string xmlRSAPrivateKey);

        byte[] EncryptCombine(byte[] data, string xmlRSAPublicKey);
        byte[] DecryptCombine(byte[] data, string xmlRSAPrivateKey);

        void GenerateKeyPairRSA();
        void GenerateKeyTripleDES();

        byte[] SignData(byte[] data, string xmlPrivateKey);
        bool VerifySign(byte[] data, byte[] signature, string xmlPublicKey);
    }
}
