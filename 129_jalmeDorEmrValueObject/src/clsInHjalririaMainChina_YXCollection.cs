/*
 * Serializable bundle that groups one main object, one content object and a diagnosis array; all
 * three start null.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsInHjalririaMainChina_YXCollection
    {
        public clsInHjalririaMainChina_YXContent m_objContent;
        public clsInHjalririaMainChina_YXDiagnosis[] m_objDiagnosisArr;
        public clsInHjalririaMainChina_YX m_objMain;
    }
}
