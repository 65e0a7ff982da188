using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    /// <summary>
    /// 病区(科室)下拉框的数据项 (ctlAreaPatientSelected.cmbDept)
    /// </summary>
    public class clsMiniDept
    {
        public clsMiniDept(clsEmrDept_VO p_objEmrDept_VO)
        {
            this.EmrDept_VO = p_objEmrDept_VO;
        }
        /// <summary>
        /// 科室VO
        /// </summary>
        public clsEmrDept_VO EmrDept_VO { get; private set; }
        public string m_strDEPTID_CHR { get { return EmrDept_VO.m_strDEPTID_CHR; } }
        public string m_strDEPTNAME_VCHR { get { return EmrDept_VO.m_strDEPTNAME_VCHR; } }
        public string m_strPYCODE_CHR { get { return EmrDept_VO.m_strPYCODE_CHR; } }
        public override string ToString()
        {
            return m_strDEPTNAME_VCHR;
        }
    }

    /// <summary>
    /// 床位下拉框的数据项 (ctlAreaPatientSelected.cmbBed)
    /// </summary>
    public class clsMiniBed
    {
        public clsMiniBed(clsEmrBed_VO p_objEmrBed_VO)
        {
            this.EmrBed_VO = p_objEmrBed_VO;
        }
        /// <summary>
        /// 床位VO
        /// </summary>
        public clsEmrBed_VO EmrBed_VO { get; private set; }
        public string m_strBEDID_CHR { get { return EmrBed_VO.m_strBEDID_CHR; } }
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strCODE_CHR { get { return EmrBed_VO.m_strCODE_CHR; } }
        /// <summary>
        /// 病人姓名, 空床为空串
        /// </summary>
        public string m_strLASTNAME_VCHR { get { return EmrBed_VO.m_objInbedPatient == null ? string.Empty : EmrBed_VO.m_objInbedPatient.m_strLASTNAME_VCHR; } }
        public override string ToString()
        {
            return m_strCODE_CHR;
        }
    }
}
