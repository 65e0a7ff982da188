// Stand-in for the GlobalPhone library's validation entry point, the one member the web site calls:
// whether a number is a valid phone number of a territory (two-letter region code), checked by libphonenumber.
using PhoneNumbers;

namespace GlobalPhone
{
    public static class GlobalPhone
    {
        public static bool Validate(string p_strNumber, string p_strTerritory)
        {
            PhoneNumberUtil objUtil = PhoneNumberUtil.GetInstance();
            return objUtil.IsValidNumber(objUtil.Parse(p_strNumber, p_strTerritory));
        }
    }
}
