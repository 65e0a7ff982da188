/*
 * Declares an empty internal class visible only inside this assembly.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    internal class clsEnumerate
    {
        public clsEnumerate()
        {

        }
    }
}
