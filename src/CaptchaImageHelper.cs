/*
 * Builds random captcha codes one character at a time. A character set first picks a category (0
 * digits, 1 lowercase, 2 uppercase), then a code point is drawn from that category's range, all
 * through one shared SecureRandom.
 */
using System;

namespace LanneDor.MELTANIA.Common
{
    public class CaptchaImageHelper
    {
        public static SecureRandom Random = new SecureRandom();

        public static char GetChar(CharSets charSet)
        {
            var val = 0;
            switch (charSet)
            {
                case CharSets.NumberAndLetters:
                    val = Random.Next(0, 3);
                    break;
                case CharSets.NumberAndAllLowerCaseLetters:
                    val = Random.Next(0, 2);
                    break;
                case CharSets.AllLowerCaseLetters:
                    val = 1;
                    break;
                case CharSets.Letters:
                    val = Random.Next(1, 3);
                    break;
                case CharSets.NumberAndUpperCaseLetters:
                    // With Next(0, 2) giving 0 or 1, doubling gives category 0 or 2, which skips
                    // lowercase.
                    val = Random.Next(0, 2) * 2;
                    break;
                // Any set not listed here, including an unlisted enum value, falls back to digits.
                default:
                    val = 0;
                    break;
            }
            return GetChar(val);
        }

        public static char GetChar(int charSet)
        {
            // A category outside 0–2 returns '0'. Each upper bound below is the code just after
            // its range, e.g. 0x3a follows '9'.
            var res = 0x30;
            switch (charSet)
            {
                case 0:
                    res = Random.Next(0x30, 0x3a);//数字范围
                    break;
                case 1:
                    res = Random.Next(0x61, 0x7b);//小写字母范围
                    break;
                case 2:
                    res = Random.Next(0x41, 0x5b);//大写字母范围
                    break;
            }
            return Convert.ToChar(res);
        }

        /// <summary>
        /// A charCount of 0 or less gives an empty string.
        /// </summary>
        public static string GetCode(int charCount, CharSets charSet)
        {
            var res = string.Empty;
            for (var i = 0; i < charCount; i++)
            {
                var ch = GetChar(charSet);
                res += ch.ToString();
            }

            return res;
        }
    }
}
