/*
 * Six FXPLType categories numbered 1 to 6; a zero value names no member.
 */
namespace LanneDor.MELTANIA.Common
{
    public enum FXPLType
    {
        ExportPL = 1,
        ImportPL = 2,
        ForwardCancelPL = 3,
        OptionCancelPL = 4,
        IntrestOutflow = 5,
        EEFCPL = 6
    }
}
