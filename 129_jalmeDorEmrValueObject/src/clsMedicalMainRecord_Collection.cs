/*
 * Pairs the header part and the content part of one medical main record; both references start
 * null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
   public class clsMedicalMainRecord_Collection
    {
        public clsMedicalMainRecord_Main m_objMain;
        public clsMedicalMainRecord_Content m_objContent ;

    }
}
