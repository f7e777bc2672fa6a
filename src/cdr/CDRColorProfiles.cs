/*
 * Holds CMYK ICC profile bytes, loaded from resources when the class is first used.
 */
namespace ralvarex.cdr
{
    public class CDRColorProfiles
    {
        public static byte[] CMYK_icc;
        static CDRColorProfiles()
        {
            CMYK_icc = ralvarex.Properties.Resources.JapanColor2001Uncoated;
        }
    }
}
