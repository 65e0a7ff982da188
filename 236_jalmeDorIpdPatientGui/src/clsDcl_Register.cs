using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 入院登记(frmRegister)的中间件调用: 费别(Inf_clsHISZYNoTransation_Svc), 新病人入院(Inf_clsBIHTransferSvc.m_lngPatientRegister, 238)
    /// </summary>
    public class clsDcl_Register : clsDomainController_Base
    {
        /// <summary>
        /// 在用的病人身份(费别): paytypeid_chr, paytypename_vchr
        /// </summary>
        public long m_lngGetPayType(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>().m_lngGetPayTypeInfo(objPrincipal, 0, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsHISZYNoTransation_Svc.m_lngGetPayTypeInfo操作异常，" + objEx.Message);
                return -1;
            }
        }

        /// <summary>
        /// 新病人入院: 建病人档案与就诊卡, 取下一个住院号, 写入院登记(在病区待床); 返回住院号与登记号
        /// </summary>
        public long m_lngRegister(clsPatient_VO p_objPatient, clsT_Opr_Bih_Register_VO p_objRegister, out string p_strInPatientID, out string p_strRegisterID)
        {
            string strPatientID = "", strCard = "", strInPatientID = "", strTemp = "", strPrePayID;
            p_strInPatientID = "";
            p_strRegisterID = "";
            try
            {
                long lngRes = clsServiceProxyFactory.Create<Inf_clsBIHTransferSvc>().m_lngPatientRegister(objPrincipal, p_objPatient, null, p_objRegister, 1, 1, 1, 1,
                    ref strPatientID, ref strCard, ref strInPatientID, ref strTemp, out strPrePayID, false, out p_strRegisterID, "", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                p_strInPatientID = strInPatientID;
                return lngRes;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsBIHTransferSvc.m_lngPatientRegister操作异常，" + objEx.Message);
                return -1;
            }
        }
    }
}
