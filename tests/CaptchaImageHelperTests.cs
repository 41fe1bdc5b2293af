/*
 * Makes a 300-character code for every CharSets value. It checks the code's length, that each
 * character passes one of the tests mapped to that set, and that each mapped test matches at least
 * two different characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LanneDor.MELTANIA.Common.Tests
{
    public class CaptchaImageHelperTests
    {
        [Fact]
        public void CodesHoldEveryKindOfTheirSetAndNothingElse()
        {
            Func<char, bool> digit = char.IsAsciiDigit;
            Func<char, bool> lower = char.IsAsciiLetterLower;
            Func<char, bool> upper = char.IsAsciiLetterUpper;
            // Every enum value needs an entry here, or the lookup in the loop throws
            // KeyNotFoundException once a value is added.
            var kinds = new Dictionary<CharSets, Func<char, bool>[]>
            {
                [CharSets.Numbers] = new[] { digit },
                [CharSets.Letters] = new[] { lower, upper },
                [CharSets.AllLowerCaseLetters] = new[] { lower },
                [CharSets.NumberAndAllLowerCaseLetters] = new[] { digit, lower },
                [CharSets.NumberAndLetters] = new[] { digit, lower, upper },
                [CharSets.NumberAndUpperCaseLetters] = new[] { digit, upper },
            };
            foreach (var charSet in Enum.GetValues<CharSets>())
            {
                var code = CaptchaImageHelper.GetCode(300, charSet);
                Assert.Equal(300, code.Length);
                Assert.All(code, ch => Assert.Contains(kinds[charSet], kind => kind(ch)));
                // Requiring more than one distinct character for each kind catches a generator
                // that skips a kind or repeats one character; 300 characters makes that unlikely
                // by chance.
                Assert.All(kinds[charSet], kind => Assert.True(code.Where(kind).Distinct().Count() > 1, $"{charSet}: {code}"));
            }
        }
    }
}
