/*
 * Decrypts licence data once and keeps the resulting string array in a process-wide singleton.
 * M151 derives a fixed key and IV from two passphrases, decrypts the bytes with Rijndael,
 * deserializes a string array and stores it on Instance. The other readers return the array's
 * first three elements. Every member reads and writes Instance.Key, not the Key of the object it
 * is called on, so all T110 objects share one state. M151 must run before M156, M157 or
 * GetKeyCount, which otherwise throw on the null array.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using SecurityObject = LanmeRel.Core.Security.T14;
using SecurityAlgorithm = LanmeRel.Core.Security.T13;
using ApplicationServerCrypto = LanmeRel.Core.Data.Remoting.T110;

namespace LanmeRel.Core.Data.Remoting
{
    public class T110
    {
        private string[] Key;

        public T110()
        {
           
        }

        private static ApplicationServerCrypto instance = new ApplicationServerCrypto();

        public static ApplicationServerCrypto Instance
        {
            get
            {
                return instance;
            }
        }
        
        public void M151 (byte[] bytes)
        {
            // Writes to the singleton even when called on another instance.
            ApplicationServerCrypto.Instance.Key = this.GetKey(bytes);
        }

        public bool IsSet()
        {
            return !(ApplicationServerCrypto.Instance.Key == null);
        }

        private byte[] GetKey()
        {
            SecurityObject securityObject = new SecurityObject(SecurityAlgorithm.MD5);

            string pass = "KEY_PASSPHRASE_PLACEHOLDER";

            // The salt is the MD5 hash of what M30 returns for the passphrase, so the key comes
            // out the same on every run; 32 bytes give a 256-bit Rijndael key.
            PasswordDeriveBytes key = new PasswordDeriveBytes(pass, new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(securityObject.M30(pass)));

            return key.GetBytes(32);
        }


        private byte[] GetIV()
        {
            SecurityObject securityObject = new SecurityObject(SecurityAlgorithm.MD5);

            string pass = "IV_PASSPHRASE_PLACEHOLDER";

            PasswordDeriveBytes key = new PasswordDeriveBytes(pass, new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(securityObject.M30(pass)));

            // 16 bytes match Rijndael's default 128-bit block, which is the IV length it requires.
            return key.GetBytes(16);
        }


        private string[] GetKey(byte[] bytes)
        {
            RijndaelManaged rm = new RijndaelManaged();

            // The padding mode has to match the one used when the bytes were encrypted, or the
            // decrypted stream will not deserialize.
            rm.Padding = PaddingMode.Zeros;

            rm.Key = this.GetKey();
            rm.IV = this.GetIV();

            CryptoStream decrypt = new CryptoStream(new MemoryStream(bytes), rm.CreateDecryptor(), CryptoStreamMode.Read);
            BinaryFormatter serializer = new BinaryFormatter();
            // The binder resolves only string[] and string and throws SerializationException for
            // any other type named in the stream, so only a plain string array can come out.
            serializer.Binder = new LicenceBinder();

            string[] keyArray = (string[])serializer.Deserialize(decrypt);
            decrypt.Close();

            return keyArray;
        }

        public string M156()
        {
            return ApplicationServerCrypto.Instance.Key[0];
        }

        public string M157()
        {
            return ApplicationServerCrypto.Instance.Key[1];
        }

        public int GetKeyCount()
        {
            // Element 2 is parsed as an integer, and CoreSecurity compares the number of stored
            // users against it. Non-numeric text throws a FormatException.
            return Convert.ToInt32(ApplicationServerCrypto.Instance.Key[2]);
        }

        private sealed class LicenceBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(string[]).FullName)
                {
                    return typeof(string[]);
                }

                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }

                throw new SerializationException("Unexpected type in licence data.");
            }
        }
    }
}
