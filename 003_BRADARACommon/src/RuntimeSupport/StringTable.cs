/*
 * Stand-in for the obfuscator's hidden string table (KYJngMCOCJNSf8T7gH.Ushn1vyok). The table's
 * data is not part of the code base, so nothing is decoded: every index gives an empty string, and
 * the resource look-ups, names and font families that read it find nothing and fall back.
 */
namespace q3uifC6dT931xg0UY6
{
    public static class KYJngMCOCJNSf8T7gH
    {
        public static string Ushn1vyok(int index)
        {
            return string.Empty;
        }
    }
}
