using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：门诊病人基本信息查询
    /// 调用者: Opd.Charge.Gui (clsCtl_OPCharge 按卡号找病人), Opd.Base.Gui (Inf_clsSvc_PatientBasicInfo_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_PatientBasicInfo_Query : clsMiddleTierBase
    {
        public clsSvc_PatientBasicInfo_Query()
            : base()
        {
            this.strObjectName = "clsSvc_PatientBasicInfo_Query";
        }

        /// <summary>
        /// 按就诊卡号取病人 (卡有效: status_int > 0): 病人ID、姓名、性别、费别、身份证
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCardID(string strCardID, string p_strHjalririaID, out DataTable dtbResult, bool flag)
        {
            string strSQL = @"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.paytypeid_chr, a.idcard_chr, a.birth_dat, b.patientcardid_chr
                                from t_bse_patient a, t_bse_patientcard b
                               where a.patientid_chr = b.patientid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and b.status_int > 0
                                 and b.patientcardid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, p_strHjalririaID, p_strHjalririaID, strCardID);
        }
    }
}
