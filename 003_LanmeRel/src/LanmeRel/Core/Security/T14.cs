/*
 * Hashes text with the algorithm chosen by a T13 value in the constructor. M30 returns the raw
 * digest of the text's ASCII bytes. M29 appends a fixed GUID string to the text before hashing and
 * returns the digest as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LanmeRel.Core.Security
{
  /// <summary>
  /// Počítá otisk textu zvoleným hashovacím algoritmem.
  /// </summary>
  public class T14
  {
    private HashAlgorithm fHashAlgorithm;

    /// <summary>
    /// The algorithm instance is created once here and reused by every M30 call on this object.
    /// </summary>
    public T14(T13 hashType)
    {
      switch (hashType)
      {
        case T13.MD5:
          fHashAlgorithm = new MD5CryptoServiceProvider();
          break;
        case T13.SHA1:
          fHashAlgorithm = new SHA1CryptoServiceProvider();
          break;
        case T13.SHA256:
          fHashAlgorithm = new SHA256Managed();
          break;
        case T13.SHA384:
          fHashAlgorithm = new SHA384Managed();
          break;
        case T13.SHA512:
          fHashAlgorithm = new SHA512Managed();
          break;
      }
    }

    public string M29(string plaintext)
    {
      // The Base64 length follows the digest size: a 32-byte SHA256 digest gives 44 characters,
      // and a 16-byte MD5 digest gives 24.
      return Convert.ToBase64String(M30(plaintext + new Guid("39a568df-34a2-44b6-9130-7234bfd302e3").ToString()));
    }

    public byte[] M30(string plaintext)
    {
      // Encoding.ASCII turns each non-ASCII character into '?', so texts that differ only in those
      // characters hash the same.
      byte[] data = Encoding.ASCII.GetBytes(plaintext);
      return fHashAlgorithm.ComputeHash(data);
    }
  }
}
