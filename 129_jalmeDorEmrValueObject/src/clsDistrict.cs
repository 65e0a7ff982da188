/*
 * Holds one district's identifier and name, and shows the name whenever the object is turned into
 * text.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
   public class clsDistrict
    {
        public string m_strDisID;
        public string m_strDistrict;

        public override string ToString()
        {
            return m_strDistrict;
        }
    }
}
