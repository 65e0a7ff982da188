using System;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录的病历增改接口(clsRecordDomain 的删除、提交经它改状态): 交给中间层 Inf_clsAnaesthesiaRecordModifySvc
    /// </summary>
    internal class clsAnaesthesiaRecordModifySvcCaller : clsRecordModifySvc
    {
        private static Inf_clsAnaesthesiaRecordModifySvc s_objSvc
        {
            get { return clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordModifySvc>(); }
        }

        public override long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr)
        {
            return s_objSvc.m_lngAddNewRecord(p_objRecordContent, p_strHospitlid_chr);
        }

        public override long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr)
        {
            return s_objSvc.m_lngModifyRecord(p_objRecordContent, p_strHospitlid_chr);
        }

        public override long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr)
        {
            return s_objSvc.m_lngDeleteRecord(p_objRecordContent, p_strHospitlid_chr);
        }

        public override long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHospitlid_chr)
        {
            return s_objSvc.m_lngUpdateStatus(p_strPatientID, p_dtmOpenDate, p_intStatus, p_strOperatorID, p_strHospitlid_chr);
        }
    }
}
