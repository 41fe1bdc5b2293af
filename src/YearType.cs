/*
 * Year conventions where Financial is 1 and Calendar is 2; zero matches neither.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum YearType
    {
        Financial = 1,
        Calendar = 2,
    }
}
