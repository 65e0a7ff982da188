using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 门诊预约查询 (续): 导入的订单号、预约单位的订单号标记 (t_opr_reservecompany)、诊室地址 (出诊计划)、按身份证找病人
    /// </summary>
    public partial class clsAppointPlatSvc
    {
        /// <summary>
        /// 所列订单号 (extendid_vchr) 中至少一个已在预约记录里时为 true
        /// </summary>
        [AutoComplete]
        public bool m_blnQryByOrderNo(List<string> p_lstOrderNo, string p_strHjalririaID)
        {
            if (p_lstOrderNo == null || p_lstOrderNo.Count == 0)
                return false;
            List<object> lstParam = new List<object> { p_strHjalririaID };
            StringBuilder sbIn = new StringBuilder();
            foreach (string strOrderNo in p_lstOrderNo)
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstParam.Add(strOrderNo);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select 1 from t_opr_appointmentregister t where t.hjalririaid_chr = ? and t.extendid_vchr in (" + sbIn.ToString() + ")",
                out dt, lstParam.ToArray());
            return lngRes > 0 && dt.Rows.Count > 0;
        }

        /// <summary>
        /// 预约单位的订单号标记 (导入时加在订单号前); 没有该单位时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderNoFlagByCompanyId(string p_strCompanyId, string p_strHjalririaID, out string p_strOrderNoFlag)
        {
            p_strOrderNoFlag = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.ordernoflag_vchr from t_opr_reservecompany t where t.companyid_chr = ? and t.hjalririaid_chr = ?",
                out dt, p_strCompanyId, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
                p_strOrderNoFlag = dt.Rows[0]["ordernoflag_vchr"].ToString().Trim();
            return lngRes;
        }

        /// <summary>
        /// 就诊地址: 医生该日该时段 (该科室、挂号类型) 出诊计划的地址; 没有时为空
        /// </summary>
        [AutoComplete]
        public string m_strGetDiagAddress(string p_strDate, string p_strPrior, string p_strRegisterTypeid, string p_strDeptId, string p_strEmpid, string p_strHjalririaID)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strDate, p_strPrior, p_strEmpid };
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(p_strDeptId))
            {
                strWhere += " and a.opdept_chr = ?";
                lstParam.Add(p_strDeptId);
            }
            if (!string.IsNullOrEmpty(p_strRegisterTypeid))
            {
                strWhere += " and a.registertypeid_chr = ?";
                lstParam.Add(p_strRegisterTypeid);
            }
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.opaddress_vchr from t_opr_opdoctorplan a
                                                            where a.hjalririaid_chr = ? and a.plandate_dat = to_date(?, 'yyyy-mm-dd') and a.planperiod_chr = ?
                                                              and a.opdcotor_chr = ? and a.status_int = 1" + strWhere + " order by a.opaddress_vchr", out dt, lstParam.ToArray());
            return lngRes > 0 && dt.Rows.Count > 0 ? dt.Rows[0]["opaddress_vchr"].ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// 身份证号对应病人的诊疗卡号 (预约平台的号池预约没有卡号, 按登记的身份证找); 没有时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientIdByCardID(string p_strCarID, string p_strHjalririaID, out string p_strPatientID)
        {
            p_strPatientID = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.patientcardid_chr from t_bse_patient a, t_bse_patientcard b
                                                            where a.patientid_chr = b.patientid_chr and a.idcard_chr = ? and a.hjalririaid_chr = ? and b.status_int > 0
                                                            order by b.patientcardid_chr", out dt, p_strCarID, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
                p_strPatientID = dt.Rows[0]["patientcardid_chr"].ToString().Trim();
            return lngRes;
        }
    }
}
