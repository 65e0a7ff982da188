/*
 * Three serializable wrappers nest inside one another. The document holds a list of properties,
 * and each property wraps a clsUnitProperty_VO with an edit state and a list of values. Each value
 * wraps a clsUnitPropertyValue_VO with its own state.
 */
using System;
using System.Collections;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsApplyUnitPropertyDoc : clsJALMEDOR_BaseVO
    {
        public ArrayList Properties = new ArrayList();
    }

    [Serializable]
    public class clsApplyUnitProperty : clsJALMEDOR_BaseVO
    {
        public clsUnitProperty_VO PropertyVO;
        public enmRecordState State;
        public ArrayList Values = new ArrayList();

        /// <summary>
        /// PropertyVO must be set before this is called, or it throws a NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return PropertyVO.m_strPROPERTY_NAME_VCHR;
        }
    }

    [Serializable]
    public class clsPropertyValue : clsJALMEDOR_BaseVO
    {
        public clsUnitPropertyValue_VO ValueVO;
        public enmRecordState State;

        public override string ToString()
        {
            return ValueVO.m_strVLAUE_VCHR;
        }
    }
}
