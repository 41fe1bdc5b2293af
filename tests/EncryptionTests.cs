/*
 * Checks the Encryption helper. Text, a boxed decimal, byte arrays with the configured or explicit
 * key and IV, and files must all round-trip. Empty and wrong-key input gives an empty string.
 * Password hashes must repeat with their salt, and hex conversion must be exact.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class EncryptionTests
    {
        /// <summary>
        /// One shared key and IV, so every instance built from it in these tests can read the
        /// others' output.
        /// </summary>
        private readonly AppSetting appSetting = new AppSetting
        {
            EncryptionKey = new EncryptionKey { Key = "treasury-key", IV = Convert.ToBase64String(Encoding.UTF8.GetBytes("salt1234")) }
        };

        [Fact]
        public void TextRoundTripsAndBadInputGivesEmpty()
        {
            var encryption = new Encryption(appSetting.EncryptionKey);
            // The second sample has a non-ASCII rupee sign, so decryption must bring back the same
            // characters.
            foreach (var text in new[] { "USD/INR 83.25", "Forward booked for ₹ 1,00,000" })
            {
                var cipher = encryption.Encrypt(text);
                Assert.NotEqual(text, cipher);
                Assert.Equal(text, encryption.Decrypt(cipher));
            }

            Assert.Equal(12345.67m, encryption.Decrypt<decimal>(encryption.Encrypt((object)12345.67m)));
            Assert.Equal(string.Empty, encryption.Encrypt(string.Empty));
            // A different key with the same IV gives an empty string instead of an exception.
            Assert.Equal(string.Empty, new Encryption("other-key", appSetting.EncryptionKey.IV).Decrypt(encryption.Encrypt("USD/INR 83.25")));
        }

        [Fact]
        public void ByteArraysRoundTrip()
        {
            var encryption = new Encryption(appSetting.EncryptionKey);
            var key = RandomNumberGenerator.GetBytes(32);
            var iv = RandomNumberGenerator.GetBytes(16);
            // An empty array must also round-trip, with the configured key and with a random
            // 32-byte key and 16-byte IV.
            foreach (var data in new[] { new byte[0], Encoding.UTF8.GetBytes("rate sheet 18-12-2026") })
            {
                Assert.Equal(data, encryption.Decrypt(encryption.Encrypt(data)));
                Assert.Equal(data, encryption.Decrypt(encryption.Encrypt(data, key, iv), key, iv));
            }
        }

        [Fact]
        public void FilesRoundTrip()
        {
            var encryption = new Encryption(appSetting.EncryptionKey);
            var folder = Directory.CreateTempSubdirectory().FullName;
            var plain = Path.Combine(folder, "plain.bin");
            var cipher = Path.Combine(folder, "cipher.bin");
            var back = Path.Combine(folder, "back.bin");
            // The same three paths serve both sizes, so the second pass overwrites the files from
            // the first.
            foreach (var size in new[] { 10, 10000 })
            {
                var data = RandomNumberGenerator.GetBytes(size);
                File.WriteAllBytes(plain, data);
                encryption.Encrypt(plain, cipher);
                encryption.Decrypt(cipher, back);
                Assert.NotEqual(data, File.ReadAllBytes(cipher));
                Assert.Equal(data, File.ReadAllBytes(back));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PasswordHashIsRepeatableWithItsSalt()
        {
            var encryption = new Encryption(appSetting.EncryptionKey);
            var stored = encryption.RfcEncrypt("P@ssw0rd");
            var again = encryption.RfcEncrypt("P@ssw0rd", stored.PasswordSalt);

            Assert.Equal(16, stored.PasswordSalt.Length);
            Assert.Equal(stored.PasswordSalt, again.PasswordSalt);
            Assert.Equal(stored.PasswordHash, again.PasswordHash);
            // Changing only the case of one letter must change the hash.
            Assert.NotEqual(stored.PasswordHash, encryption.RfcEncrypt("p@ssw0rd", stored.PasswordSalt).PasswordHash);
            // A call without a salt makes a new one each time, so two calls never share a salt.
            Assert.NotEqual(stored.PasswordSalt, encryption.RfcEncrypt("P@ssw0rd").PasswordSalt);

            var bytes = new byte[] { 0x00, 0x0A, 0xFF };
            // Hex output is upper case with two digits per byte, keeping leading zeros in both
            // directions.
            Assert.Equal("000AFF", encryption.ToHexString(bytes));
            Assert.Equal(bytes, encryption.ToHexBytes("000AFF"));
        }
    }
}
