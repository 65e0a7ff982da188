/*
 * Pairs an InfectionID with one alias name, and both start as empty strings, so neither is null on
 * a new object.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsInfectAlias_VO:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// InfectionID
        /// </summary>
        public string InfectionID = "";
        /// <summary>
        /// Alias
        /// </summary>
        public string AliasName = "";
    }
}
