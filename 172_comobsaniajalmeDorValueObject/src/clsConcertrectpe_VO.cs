/*
 * Serializable record for one recipe: name, lookup codes, privilege, status and creator. The
 * strings start as null, while the employee object is created with each instance.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsConcertrectpe_VO:clsJALMEDOR_BaseVO
    {
   

        public  string m_strRECIPEID_CHR = null;	//序列
        public string m_strRECIPENAME_CHR = null;
        public int m_intPRIVILEGE_INT;
        public string m_strUSERCODE_CHR= null;
        public string m_strWBCODE_CHR = null;
        public string m_strPYCODE_CHR = null;
        public int m_intSTATUS_INT;
        public string m_strCREATERID_CHR = null;
        public clsEmployee_VO clsEmployee_VO = new clsEmployee_VO();
    }
}
