/*
 * Target of the programs' alias "CommonStrings = BRADARA.Common.Models.Strings"; the programs read
 * nothing from it yet.
 */
namespace BRADARA.Common.Models
{
    public static class Strings
    {
    }
}
