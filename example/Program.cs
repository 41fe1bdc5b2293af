/*
 * Runs a console walk-through of the common helpers, one after another. It round-trips a string
 * and then a temporary file through one Encryption instance, builds a salted password hash and
 * checks it by hashing again with the stored salt, and prints a captcha code. It then reads a
 * ForexRate from ticker-style JSON, stores it in an in-memory distributed cache and reads it back,
 * and lists the days to month end. Last, it traces a message to a log file in the same temporary
 * folder and deletes that folder.
 */
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace LanneDor.MELTANIA.Common.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments, the first default is the text to encrypt and the second is the
            // password to hash.
            var text = args.Length > 0 ? args[0] : "USD/INR forward booked";
            var password = args.Length > 1 ? args[1] : "P@ssw0rd";
            // The IV setting holds Base64 text, so the eight UTF-8 bytes of the literal are
            // encoded before they are stored.
            var appSetting = new AppSetting
            {
                EncryptionKey = new EncryptionKey { Key = "example-key", IV = Convert.ToBase64String(Encoding.UTF8.GetBytes("example!")) }
            };
            var encryption = new Encryption(appSetting.EncryptionKey);

            var cipher = encryption.Encrypt(text);
            Console.WriteLine($"Encrypted text: {cipher}");
            Console.WriteLine($"Decrypted text: {encryption.Decrypt(cipher)}");

            var folder = Directory.CreateTempSubdirectory("example").FullName;
            var file = Path.Combine(folder, "note.txt");
            File.WriteAllText(file, text);
            // The encrypted and decrypted copies are written beside the source file, so the final
            // recursive delete removes all three.
            encryption.Encrypt(file, file + ".enc");
            encryption.Decrypt(file + ".enc", file + ".dec");
            Console.WriteLine($"Decrypted file: {File.ReadAllText(file + ".dec")}");

            var stored = encryption.RfcEncrypt(password);
            // A password check repeats the hash with the salt from the first call and compares the
            // hash strings, because only the same password and salt give the same hash.
            var verified = encryption.RfcEncrypt(password, stored.PasswordSalt).PasswordHash == stored.PasswordHash;
            Console.WriteLine($"Password hash: {stored.PasswordHash} salt: {stored.PasswordSalt} verified: {verified}");

            Console.WriteLine($"Captcha code: {CaptchaImageHelper.GetCode(6, CharSets.NumberAndUpperCaseLetters)}");

            var rate = JsonSerializer.Deserialize<ForexRate>(
                @"{ ""SrNo"": 1, ""Symbol"": ""USDINR"", ""DateTimeSD"": ""2026-12-31T00:00:00"", ""FwdOutrightBid"": ""83.25"", ""FwdOutrightAsk"": ""83.31"" }");
            var cache = new CacheHelper(new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions())));
            // The symbol is the cache key, so reading it back needs the same string and the same
            // type argument.
            cache.Set(rate.Symbol, rate);
            var cached = cache.Get<ForexRate>(rate.Symbol);
            Console.WriteLine($"Cached rate: {cached.Symbol} {cached.ForwardDate:dd-MM-yyyy} bid {cached.OutrightBuyPrice} ask {cached.OutrightSellPrice}");

            // Range includes both ends, so on the last day of a month this prints only today.
            var days = DateTime.Today.Range(DateTime.Today.LastDay());
            Console.WriteLine($"Days to month end: {string.Join(", ", days.Select(day => day.ToString("dd-MM")))}");

            // The listener writes into the temporary folder, and Trace.Flush runs before the
            // static TraceListener.FileName is read, so the message is in the file when it is
            // printed.
            Trace.Listeners.Add(new TraceListener(folder));
            NGSTrace.Write("Example ran on {0}", text);
            Trace.Flush();
            Console.WriteLine($"Log file: {File.ReadAllText(TraceListener.FileName)}");
            Directory.Delete(folder, true);
        }
    }
}
