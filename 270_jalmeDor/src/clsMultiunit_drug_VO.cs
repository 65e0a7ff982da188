/*
 * Serializable record of one item's alternative unit, with its pack size, a current-use flag and a
 * status.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            [Serializable]
            public class clsMultiunit_drug_VO : clsJALMEDOR_BaseVO 
            {
                public string m_strItemId;
                public string m_strUnit;
                public int m_intPackage;
                public int m_intCurruseFlag_Int;
                /// <summary>
                /// Starts at 1, so a new record is in the state the comment calls normal until it
                /// is set to 0.
                /// </summary>
                public int m_intStauts = 1;//状态，0删除，1正常
            }
        }
    }
}
