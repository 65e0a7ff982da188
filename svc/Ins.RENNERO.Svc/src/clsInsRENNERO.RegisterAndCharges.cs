using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.RENNERO.Svc
{
    /// <summary>
    /// 工伤/商保查询的其余部分: 地区与业务/待遇类别字典(yb_dictionary: GSAREA, GSBIZTYPE, GSTREATTYPE_业务类别), 门诊结算(t_ins_rennero_charge),
    /// HIS 的处方、诊断与住院费用(187 广州医保中间层)
    /// </summary>
    public partial class clsInsRENNEROQuery
    {
        private static long s_lngDict(string p_strType, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select code, content as name from yb_dictionary where dmbh = ? and hjalririaid_chr = ? order by code", out p_dtResult, p_strType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetArea(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return s_lngDict("GSAREA", p_strHjalririaID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetGSBizTypeInfo(string p_strHjalririaID, out DataTable p_dtbBizType)
        {
            return s_lngDict("GSBIZTYPE", p_strHjalririaID, out p_dtbBizType);
        }

        [AutoComplete]
        public long m_lngGetGSTreatmentTypeInfo(string p_strBizTypeCode, out DataTable p_dtbTreatmentType, string p_strHjalririaID)
        {
            return s_lngDict("GSTREATTYPE_" + p_strBizTypeCode, p_strHjalririaID, out p_dtbTreatmentType);
        }

        /// <summary>
        /// 处方的有效工伤门诊结算(应答各列: aac001 个人编号, aaz217 结算号, bka006 ...)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGSMZChargeInfo(string p_strRecipeID, out DataTable p_dtbCharge, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select * from t_ins_rennero_charge where id_chr = ? and typefrom_int = 1 and hjalririaid_chr = ? and status_int = 1
                                                            order by charge_dat desc", out p_dtbCharge, p_strRecipeID, p_strHjalririaID);
            clsSvc_GDTraceCodeBase.s_mthMergeContent(p_dtbCharge);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGSApiRegisterRecord(string p_strRegisterId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngGetZYYBRegister(p_strRegisterId, out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strRecipeID, out DataTable p_dtbRecipe, out DataTable p_dtbICD, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetRecipeInfo(p_strRecipeID, p_strHjalririaID, out p_dtbRecipe, out p_dtbICD);
        }

        [AutoComplete]
        public long m_lngGetPJ3ICDInfo(string p_strICDCode, out DataTable p_dtbICDInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetPJ3ICDInfo(p_strICDCode, p_strHjalririaID, out p_dtbICDInfo);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string p_strID, int p_intType, int p_intSearchType, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetChargeInfoByID(p_strID, p_intType, p_intSearchType, p_strHjalririaID, out p_dtResult);
        }
    }

    /// <summary>
    /// 工伤/商保更新的其余部分: 入院登记与出院登记(医保应答中与 t_ins_rennero_register 同名的列)、结算记录(应答整行 XML)、费用上传与工伤标志
    /// </summary>
    public partial class clsInsRENNEROUpdate
    {
        private static readonly string[] s_strRegisterColumns = { "aaz218", "aac001", "aka130", "aka130_dec", "bka006", "bka006_dec", "bka026", "bka026_dec", "bka019", "bka023",
                                                                  "baa027", "bkf002", "bkf003", "bkf004", "bkf005", "bkf006", "bka031", "bka031_dec", "bka043" };

        /// <summary>
        /// 医保入院登记应答记入本地(status_int 1 入院登记)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBRegisterInfo(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID)
        {
            List<string> lstColumn = new List<string>(new string[] { "registerid_chr", "hjalririaid_chr", "status_int", "oprecord_dat" });
            List<object> lstValue = new List<object>(new object[] { p_strRegisterId, p_strHjalririaID, 1, DateTime.Now });
            foreach (string strColumn in s_strRegisterColumns)
            {
                if (p_dtYbInfo != null && p_dtYbInfo.Rows.Count > 0 && p_dtYbInfo.Columns.Contains(strColumn))
                {
                    lstColumn.Add(strColumn);
                    lstValue.Add(p_dtYbInfo.Rows[0][strColumn].ToString());
                }
            }
            return clsParameterSqlTool.s_lngExecute("insert into t_ins_rennero_register (" + string.Join(", ", lstColumn.ToArray()) + ") values ("
                                                    + string.Join(", ", lstColumn.ConvertAll(c => "?").ToArray()) + ")", lstValue.ToArray());
        }

        /// <summary>
        /// 登记信息变更: 应答中的同名列写回最新一条登记
        /// </summary>
        [AutoComplete]
        public long m_lngModifyYBRegisterInfo(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID)
        {
            return m_lngUpdateRegister(p_strRegisterId, p_dtYbInfo, null, p_strHjalririaID);
        }

        /// <summary>
        /// 出院登记: 应答的出院诊断等写回, 状态 2
        /// </summary>
        [AutoComplete]
        public long m_lngModifyYBCydj(string p_strRegisterId, DataTable p_dtYbInfo, string p_strHjalririaID)
        {
            return m_lngUpdateRegister(p_strRegisterId, p_dtYbInfo, 2, p_strHjalririaID);
        }

        private long m_lngUpdateRegister(string p_strRegisterId, DataTable p_dtYbInfo, int? p_intStatus, string p_strHjalririaID)
        {
            List<string> lstSet = new List<string>();
            List<object> lstValue = new List<object>();
            foreach (string strColumn in s_strRegisterColumns)
            {
                if (strColumn != "aaz218" && p_dtYbInfo != null && p_dtYbInfo.Rows.Count > 0 && p_dtYbInfo.Columns.Contains(strColumn))
                {
                    lstSet.Add(strColumn + " = ?");
                    lstValue.Add(p_dtYbInfo.Rows[0][strColumn].ToString());
                }
            }
            if (p_intStatus.HasValue)
            {
                lstSet.Add("status_int = ?");
                lstValue.Add(p_intStatus.Value);
            }
            if (lstSet.Count == 0)
                return 1;
            lstValue.Add(p_strRegisterId);
            lstValue.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("update t_ins_rennero_register set " + string.Join(", ", lstSet.ToArray())
                                                    + " where registerid_chr = ? and hjalririaid_chr = ? and status_int <> -1", lstValue.ToArray());
        }

        /// <summary>
        /// 登记状态(就医登记号 aaz218 的那条)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyZYYBRegisterStatus(string p_strRegisterId, string p_strJYDJH, string p_strStatus, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ins_rennero_register set status_int = to_number(?) where registerid_chr = ? and aaz218 = ? and hjalririaid_chr = ?",
                                                    p_strStatus, p_strRegisterId, p_strJYDJH, p_strHjalririaID);
        }

        /// <summary>
        /// 工伤结算应答记入本地: p_intTypeFrom 1 门诊(处方号) 2 住院(住院登记)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveGDSGSApiChargeInfo(string p_strRegisterId, int p_intTypeFrom, DataTable p_dtPayInfo, string p_strBizTypeCode, string p_strTreatMentCode, string p_strIndiid,
                                                string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_rennero_charge (id_chr, typefrom_int, biztype_chr, treatment_chr, indiid_vchr, status_int, charge_dat, content_txt, hjalririaid_chr)
                                                      values (?, ?, ?, ?, ?, 1, ?, ?, ?)", p_strRegisterId, p_intTypeFrom, p_strBizTypeCode, p_strTreatMentCode, p_strIndiid,
                                                    DateTime.Now, clsSvc_GDTraceCodeBase.s_strRowXml(p_dtPayInfo), p_strHjalririaID);
        }

        /// <summary>
        /// 撤销结算
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateCancelCharge(string p_strRegisterId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ins_rennero_charge set status_int = 0 where id_chr = ? and hjalririaid_chr = ? and status_int = 1", p_strRegisterId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateRecipeYBSum(string p_strRecipeID, decimal p_decYBSum, string p_strYBType, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBUpdate().m_lngUpdateRecipeYBSum(null, p_strRecipeID, p_decYBSum, p_strYBType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateRecipeInsSerialNO(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strSerialNO, string p_strIndiID, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Update().m_lngUpdateRecipeInsSerialNO(p_strRecipeID, p_strSerialNO, p_strIndiID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag, string p_strHjalririaID)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Svc.clsSvc_GZYBProjectApi_Update().m_lngUpdatePChargeSendflag(p_strRegisterId, p_lstPChargeId, p_intSendFlag, p_strHjalririaID);
        }

        /// <summary>
        /// 住院费用的工伤标志
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInjuriesflag(string p_strRegisterId, List<string> p_lstPChargeId, string p_strSendFlag, string p_strHjalririaID)
        {
            if (p_lstPChargeId == null || p_lstPChargeId.Count == 0)
                return 1;
            List<string> lstMarks = p_lstPChargeId.ConvertAll(s => "?");
            List<object> lstValue = new List<object>(new object[] { p_strSendFlag, p_strRegisterId, p_strHjalririaID });
            lstValue.AddRange(p_lstPChargeId.ConvertAll(s => (object)s));
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_patientcharge set injuriesflag_chr = ? where registerid_chr = ? and hjalririaid_chr = ? and pchargeid_chr in ("
                                                    + string.Join(", ", lstMarks.ToArray()) + ")", lstValue.ToArray());
        }
    }
}
