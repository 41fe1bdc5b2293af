/*
 * Wraps the static RandomNumberGenerator behind an instance, giving integers in [minValue,
 * maxValue) and filling a caller's byte buffer.
 */
using System.Security.Cryptography;

namespace LanneDor.MELTANIA.Common
{
    public class SecureRandom
    {
        public int Next(int minValue, int maxValue)
        {
            return RandomNumberGenerator.GetInt32(minValue, maxValue);
        }

        public void GetBytes(byte[] data)
        {
            RandomNumberGenerator.Fill(data);
        }
    }
}
