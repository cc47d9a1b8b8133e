/*
 * Static facade that forwards every encryption, decryption, hashing, key-generation and signing
 * call to the ICrypter stored in the Crypter property. Each forwarding method checks Crypter first
 * and throws a plain Exception when it is unset, so Crypter must be assigned before any call.
 * GetMD5Hash adds no check of its own but reaches the crypter through GetMD5, so it fails the same
 * way. It turns a string into UTF-8 bytes, hashes them and returns the hash as hex text.
 */
using System;
using System.Diagnostics;

namespace BRITEVEX.Core
{
  public class CryptoUtils
  {
    /// <summary>
    /// Calls to Log are removed at compile time unless DEBUG_CRYPTO_UTILS is defined, and the
    /// debugger steps over this method.
    /// </summary>
    [Conditional("DEBUG_CRYPTO_UTILS"), DebuggerStepThrough]
    static void Log(string msg)
    {
      Logger.Log("CryptoUtils. " + msg);
    }

    /// <summary>
    /// Shared static state that every method reads afresh on each call, so assigning a different
    /// ICrypter changes the implementation for all later calls from any caller.
    /// </summary>
    public static ICrypter Crypter { get; set; }

    public static Byte[] DecryptRSA(Byte[] data, String xmlRSAPrivateKey)
    {
      // Checking before delegating means an unset crypter gives the "Set Crypter property first"
      // message instead of a NullReferenceException; every forwarding method below repeats this
      // guard.
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.DecryptRSA(data, xmlRSAPrivateKey);
    }

    public static Byte[] DecryptRijndael(Byte[] data, String password)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.DecryptRijndael(data, password);
    }

    public static Byte[] DecryptTripleDES(byte[] data, byte[] key, byte[] iv)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.DecryptTripleDES(data, key, iv);

    }

    public static Byte[] DecryptCombine(Byte[] data, String xmlRSAPrivateKey)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.DecryptCombine(data, xmlRSAPrivateKey);
    }

    public static Byte[] EncryptRSA(Byte[] data, String xmlRSAPublicKey)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.EncryptRSA(data, xmlRSAPublicKey);
    }

    public static Byte[] EncryptRijndael(Byte[] data, String password)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.EncryptRijndael(data, password);

    }

    public static Byte[] EncryptTripleDES(byte[] data, byte[] key, byte[] iv)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.EncryptTripleDES(data, key, iv);

    }

    public static Byte[] EncryptCombine(Byte[] data, String xmlRSAPublicKey)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.EncryptCombine(data, xmlRSAPublicKey);
    }

    /// <summary>
    /// Returns nothing, so the generated keys are not handed back through this facade.
    /// </summary>
    public static void GenerateKeyPairRSA()
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      Crypter.GenerateKeyPairRSA();
    }

    public static void GenerateKeyTripleDES()
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      Crypter.GenerateKeyTripleDES();
    }

    /// <summary>
    /// Unlike GetMD5, this overload also passes a string key through to the crypter.
    /// </summary>
    public static Byte[] GetHashMD5(Byte[] data, string key)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.GetHashMD5(data, key);
    }

    public static Byte[] GetMD5(Byte[] data)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.GetMD5(data);
    }

    /// <summary>
    /// Example: for "abc" the UTF-8 bytes 0x61 0x62 0x63 go to GetMD5, and the resulting hash bytes
    /// are rendered by ToHexString, which decides letter case and separators.
    /// </summary>
    public static String GetMD5Hash(String input)
    {
      var asBytes = ConvertExtensions.ToBytesFromUTF8(input);
      var bytesHash = GetMD5(asBytes);
      var hashString = ConvertExtensions.ToHexString(bytesHash);
      return hashString;
    }

    public static Byte[] SignData(Byte[] data, String xmlPrivateKey)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.SignData(data, xmlPrivateKey);
    }

    public static Boolean VerifySign(Byte[] data, Byte[] signature, String xmlPublicKey)
    {
      if (Crypter == null) throw new Exception("Set Crypter property first");
      return Crypter.VerifySign(data, signature, xmlPublicKey);
    }



  }
}
