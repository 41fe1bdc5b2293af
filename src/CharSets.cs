/*
 * Six character set choices with implicit values 0 to 5, so Numbers is the default.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum CharSets
    {
        Numbers,
        Letters,
        AllLowerCaseLetters,
        NumberAndAllLowerCaseLetters,
        NumberAndLetters,
        NumberAndUpperCaseLetters
    }
}
