/*
 * Stand-in for the hidden string table FrmControlsShow reads its texts through. The table is not
 * decoded: every entry gives the empty string (README, stand-ins).
 */
namespace q3uifC6dT931xg0UY6
{
    internal static class StringTable
    {
        internal static string Ushn1vyok(int index)
        {
            return string.Empty;
        }
    }
}
