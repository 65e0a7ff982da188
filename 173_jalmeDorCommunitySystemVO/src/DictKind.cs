/*
 * Named dictionary categories with explicit, non-consecutive integer values, fixed per member
 * rather than by declaration order.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public enum DictKind
    {
        InfectionType = 30,
        FirstInfectionType = 45,
        SecondInfectionType = 46,
        ThirdInfectionType = 47,
        OtherInfectionType = 48,
        ChronicType = 113
    }
}
