/*
 * Empty serializable class deriving from clsJALMEDOR_BaseVO; it adds no members.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    internal class clsAI : clsJALMEDOR_BaseVO
    {
    }
}
