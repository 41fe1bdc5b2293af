/*
 * Encrypts strings, byte arrays and files with Rijndael, and hashes passwords with salted PBKDF2.
 * Each keyed method derives a 32-byte key and then a 16-byte IV from the configured Key string and
 * the Base64-decoded IV through PasswordDeriveBytes, so encryption and decryption only get the
 * same pair by requesting them in that order. String methods use UTF-16 text and Base64 cipher
 * text and turn failures into an empty string or default, while byte and file methods let
 * exceptions through. The parameterless constructor sets no key, so such an instance can only use
 * the explicit key-and-IV overloads, RfcEncrypt and the hex helpers.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LanneDor.MELTANIA.Common
{
    public class Encryption
    {
        private readonly EncryptionKey encryptionKey;
        /// <summary>
        /// Turned into hex and appended to every password in RfcEncrypt, so changing these bytes
        /// changes every stored hash.
        /// </summary>
        private readonly byte[] pepper = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public Encryption(EncryptionKey encryptionKey)
        {
            this.encryptionKey = encryptionKey;
        }

        public Encryption(string key, string iv)
        {
            encryptionKey = new EncryptionKey { Key = key, IV = iv };
        }

        public Encryption()
        {
        }

        #region byte array functions

        /// <summary>
        /// Closing the CryptoStream writes the final padded block, so ToArray must come after
        /// Close.
        /// </summary>
        public byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            var ms = new MemoryStream();
            var alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            var cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// Uses Convert.ToString, so a value is encrypted as its text form; null or any failure
        /// gives an empty string.
        /// </summary>
        public string Encrypt(object data)
        {
            try
            {
                if (data != null)
                    return Encrypt(Convert.ToString(data));
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty result means either empty input or a failure, and callers cannot tell which.
        /// </summary>
        public string Encrypt(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }
                var clearBytes = Encoding.Unicode.GetBytes(text);
                var iv = Convert.FromBase64String(encryptionKey.IV);
                var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
                // The key is requested first and the IV second; Decrypt requests them in the same
                // order to rebuild the pair.
                return Convert.ToBase64String(Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public byte[] Encrypt(byte[] clearData)
        {
            var iv = Convert.FromBase64String(encryptionKey.IV);
            var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
            return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
        }

        #endregion byte array functions

        #region file encryption

        /// <summary>
        /// Streams the file 4096 bytes at a time, so the file's size does not bound memory; the
        /// loop's last pass writes zero bytes.
        /// </summary>
        public void Encrypt(string fileIn, string fileOut)
        {
            var fin = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
            var fout = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
            var iv = Convert.FromBase64String(encryptionKey.IV);
            var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
            var alg = Rijndael.Create();
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            var cs = new CryptoStream(fout, alg.CreateEncryptor(), CryptoStreamMode.Write);
            var bufferLen = 4096;
            var buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);
            cs.Close();
            fin.Close();
        }

        /// <summary>
        /// Needs the same key and IV that encrypted the data; with a wrong pair the padding check
        /// usually fails and throws.
        /// </summary>
        public byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            var ms = new MemoryStream();
            var alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            var cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            return ms.ToArray();
        }

        #endregion file encryption

        public string Decrypt(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    return string.Empty;
                }

                var cipherBytes = Convert.FromBase64String(text);
                var iv = Convert.FromBase64String(encryptionKey.IV);
                var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
                var decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
                // Must decode as UTF-16 to match Encrypt(string).
                return Encoding.Unicode.GetString(decryptedData);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts the decrypted text with the type's TypeConverter, e.g. "42" to 42 for int;
        /// empty text or a failed conversion gives default(T).
        /// </summary>
        public T Decrypt<T>(string text)
        {
            T result = default;
            try
            {
                var converted = Decrypt(text);
                if (!string.IsNullOrEmpty(converted))
                {
                    result = (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(converted);

                }
            }
            catch
            {
            }
            return result;
        }

        public byte[] Decrypt(byte[] cipherData)
        {
            var iv = Convert.FromBase64String(encryptionKey.IV);
            var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
            return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
        }

        /// <summary>
        /// Mirrors the file Encrypt with a decryptor; the using declarations close both files when
        /// the method exits.
        /// </summary>
        public void Decrypt(string fileIn, string fileOut)
        {
            using var fin = new FileStream(fileIn, FileMode.Open, FileAccess.Read);
            using var fout = new FileStream(fileOut, FileMode.Create, FileAccess.Write);
            var iv = Convert.FromBase64String(encryptionKey.IV);
            var pdb = new PasswordDeriveBytes(encryptionKey.Key, iv);
            var alg = Rijndael.Create();
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);
            var cs = new CryptoStream(fout, alg.CreateDecryptor(), CryptoStreamMode.Write);
            var bufferLen = 4096;
            var buffer = new byte[bufferLen];
            int bytesRead;
            do
            {
                bytesRead = fin.Read(buffer, 0, bufferLen);
                cs.Write(buffer, 0, bytesRead);
            } while (bytesRead != 0);
            cs.Close();
            fin.Close();
        }

        /// <summary>
        /// Empty salt text draws 8 fresh random bytes. Otherwise the hex salt is decoded, so a
        /// stored salt reproduces the stored hash when a password is checked. The password plus the
        /// pepper hex goes through 11034 PBKDF2 iterations to a 32-byte hash, and the salt and hash
        /// come back as uppercase hex.
        /// </summary>
        public PasswordCrypt RfcEncrypt(string plainText, string saltplainText = "")
        {
            var result = new PasswordCrypt();
            byte[] salt = null;
            if (string.IsNullOrEmpty(saltplainText))
            {
                salt = new byte[8];// Generate a 8-byte salt.
                new SecureRandom().GetBytes(salt);
            }
            else
            {
                salt = ToHexBytes(saltplainText);
            }
            var pepperHex = ToHexString(pepper);
            using Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(plainText + pepperHex, salt, 11034);// Derive a 32-byte hash from the password and salt
            byte[] hash = pbkdf2.GetBytes(32);
            result.PasswordSalt = ToHexString(pbkdf2.Salt);
            result.PasswordHash = ToHexString(hash);
            return result;
        }

        /// <summary>
        /// Two uppercase hex digits per byte: {0x0A, 0xFF} gives "0AFF". Null gives null and empty
        /// gives empty.
        /// </summary>
        public string ToHexString(byte[] hex)
        {
            if (hex == null) return null;
            if (hex.Length == 0) return string.Empty;
            var sb = new StringBuilder();
            foreach (var b in hex)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads pairs of digits, so an odd trailing digit is dropped: "0AF" gives {0x0A}. A
        /// non-hex pair makes Convert.ToByte throw.
        /// </summary>
        public byte[] ToHexBytes(string hex)
        {
            if (hex == null) return null;
            if (hex.Length == 0) return new byte[0];
            int length = hex.Length >> 1;
            var bytes = new byte[length];
            for (int i = 0; i < length; ++i)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }

   
    /// <summary>
    /// Both values are hex text as produced by RfcEncrypt.
    /// </summary>
    public class PasswordCrypt
    {
        public string PasswordSalt { get; set; }
        public string PasswordHash { get; set; }
    }

    public class EncryptionKey
    {
        public string Key { get; set; }
        public string IV { get; set; }
    }
}
