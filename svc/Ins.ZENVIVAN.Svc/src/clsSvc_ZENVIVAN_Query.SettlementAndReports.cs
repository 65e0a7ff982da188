using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.ZENVIVAN.Svc
{
    /// <summary>
    /// 沈阳医保查询的其余部分: 登记与结算(连同医保应答各列)、费用上传记录、月报、医保目录与票据号、结算单打印资料
    /// </summary>
    public partial class clsSvc_ZENVIVAN_Query
    {
        /// <summary>
        /// 住院的医保登记(未撤销): YKC700 就诊登记号, aab301 参保地, OUTHJALRIRIA 出院交易号, AKF002 出院科室, AKC185/AKC196 出院诊断/编码,
        /// DISCHARGTYPE 0 未出院 1 已出院登记
        /// </summary>
        [AutoComplete]
        public long m_lngYBRegInfoByRegisterId(string p_strRegisterID, out DataTable p_dtResult)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.*, g.outtransid_vchr as outhjalriria, nvl(g.dischargtype_int, 0) as dischargtype
                                                             from t_ins_sydyb_register g
                                                            where g.registerid_chr = ? and g.status_int <> -1
                                                            order by g.oprecord_dat desc", out p_dtResult, p_strRegisterID);
            jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_mthMergeContent(p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// 住院登记的有效医保结算(连同应答各列, TRANSID 为结算交易号)
        /// </summary>
        [AutoComplete]
        public long m_lngSelectYBCharge(string p_strRegisteId, string p_strHjalririaID, out DataTable dt)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.*, c.transid_vchr as transid from t_ins_sydyb_charge c
                                                            where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
                                                            order by c.akc194 desc", out dt, p_strRegisteId, p_strHjalririaID);
            jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_mthMergeContent(dt);
            return lngRes;
        }

        /// <summary>
        /// 住院的有效费用上传记录(transid_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngYBCancelUploadFee_GetTransid(string registerid_chr, string p_strHjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select registerid_chr, transid_vchr as transid, upload_dat from t_ins_sydyb_uploadfee
                                                     where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by upload_dat desc", out dt, registerid_chr, p_strHjalririaId);
        }

        /// <summary>
        /// 住院病人: 出院时间、出院科室、出院诊断与身份
        /// </summary>
        [AutoComplete]
        public long m_lngGetInpatientInfo(string p_strRegisterid, string p_strHjalririaId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.paytypeid_chr, r.deptid_chr, l.outhjalriria_dat,
                                                           l.outdeptid_chr, l.diagnose_vchr
                                                      from t_opr_bih_register r
                                                      left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                                     where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtResult, p_strRegisterid, p_strHjalririaId);
        }

        /// <summary>
        /// 结算单(打印): Type 1 异地 2 市内; dt 为结算连同登记、病人与住院资料, dtChargeSum 为各项支付合计(sumakb068 ...)
        /// </summary>
        [AutoComplete]
        public long m_lngPatientChargeInfo(int Type, string RegID, string strHjalririaID, out DataTable dt, out DataTable dtChargeSum)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.*, c.transid_vchr as transid, p.sex_chr, g.aac044 as aac044, g.ykc700 as ykc700, g.bzlx_chr as type,
                                                                  d.deptname_vchr, r.mzdiagnose_vchr, r.inpatient_dat, l.outhjalriria_dat,
                                                                  trunc(nvl(l.outhjalriria_dat, sysdate)) - trunc(r.inpatient_dat) as days
                                                             from t_ins_sydyb_charge c
                                                             left join t_ins_sydyb_register g on g.registerid_chr = c.registerid_chr and g.ykc700 = c.ykc700 and g.hjalririaid_chr = c.hjalririaid_chr
                                                             left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
                                                             left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                                            where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
                                                            order by c.akc194 desc", out dt, RegID, strHjalririaID);
            jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_mthMergeContent(dt);
            dtChargeSum = new DataTable();
            foreach (string strColumn in new string[] { "akb068", "ake035", "ykc630", "ykc637", "ykc639" })
            {
                decimal decSum = 0, decValue;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dt.Columns.Contains(strColumn) && decimal.TryParse(dr[strColumn].ToString(), out decValue))
                        decSum += decValue;
                }
                dtChargeSum.Columns.Add("sum" + strColumn, typeof(decimal));
                if (dtChargeSum.Rows.Count == 0)
                    dtChargeSum.Rows.Add(dtChargeSum.NewRow());
                dtChargeSum.Rows[0]["sum" + strColumn] = decSum;
            }
            return lngRes;
        }

        /// <summary>
        /// 区间内的结算(月度汇总): Type 1 异地 2 市内, 按结算日期
        /// </summary>
        [AutoComplete]
        public long m_lngPatientChargeMonthInfo(int Type, string kssj, string jssj, out DataTable dt)
        {
            DateTime dtmStart, dtmEnd;
            DateTime.TryParse(kssj, out dtmStart);
            if (!DateTime.TryParse(jssj, out dtmEnd))
                dtmEnd = DateTime.Now;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.* from t_ins_sydyb_charge c
                                                            where c.akc194 between ? and ? and c.status_int = 1 order by c.akc194", out dt, dtmStart, dtmEnd);
            jalmeDor.Ins.GDTraceCode.Svc.clsSvc_GDTraceCodeBase.s_mthMergeContent(dt);
            return lngRes;
        }

        /// <summary>
        /// 区间、类别、险种最近一次月度申报的各项: 险种 AAE140, 申报业务号 YZZ062, 交易号, YZZ060/YZZ061 与上次申报号
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonthSumarryByTime(string qsrq, string jzrq, string pbType, string strXianZhongLeiXing, string strHjalririaId, out string strAAE140,
                                              out string strYZZ062, out string strTransID, out string strYZZ060, out string strYZZ061, out string strOldYZZ062)
        {
            strAAE140 = strXianZhongLeiXing;
            strYZZ062 = strTransID = strYZZ060 = strYZZ061 = strOldYZZ062 = string.Empty;
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select yzz062, transid_vchr, jsnf, jsyf, jsywh from t_ins_sydyb_monthreport
                                                            where qsrq = ? and jzrq = ? and type_chr = ? and xzlx = ? and status_int = 1 order by create_dat desc",
                                                         out dtResult, qsrq, jzrq, pbType, strXianZhongLeiXing);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                strYZZ062 = dtResult.Rows[0]["yzz062"].ToString();
                strTransID = dtResult.Rows[0]["transid_vchr"].ToString();
                strYZZ060 = dtResult.Rows[0]["jsnf"].ToString();
                strYZZ061 = dtResult.Rows[0]["jsyf"].ToString();
                strOldYZZ062 = dtResult.Rows[0]["jsywh"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 收费项目类别
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeItemCatList(IPrincipal p_objPrincipal, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsBaseCharegeItemCat_VO[] objResult)
        {
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct itemcatid_chr from t_bse_chargeitem where hjalririaid_chr = ? and itemcatid_chr is not null
                                                            order by itemcatid_chr", out dtResult, p_strHjalririaID);
            objResult = new jalmeDor.Base.ValueObject.clsBaseCharegeItemCat_VO[dtResult.Rows.Count];
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                objResult[i] = new jalmeDor.Base.ValueObject.clsBaseCharegeItemCat_VO();
                objResult[i].m_strItemCatID = dtResult.Rows[i][0].ToString();
                objResult[i].m_strItemCatName = dtResult.Rows[i][0].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 医保目录项(t_ins_sydyb_insitem, 下载所得): 按医保编码, YB_LSJG 零售价
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBInsItemByYPBM(string p_strYPBM, string p_strHjalririaId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select ypbm, ypmc, yb_lsjg, xmlb from t_ins_sydyb_insitem where ypbm = ? and hjalririaid_chr = ?", out dtResult, p_strYPBM, p_strHjalririaId);
        }

        /// <summary>
        /// 收费项目(按其医保编码 insuranceid_chr)的医保目录项
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBInsItemByItemID(string p_strItemID, string p_strHjalririaId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select y.ypbm, y.ypmc, y.yb_lsjg, y.xmlb from t_bse_chargeitem c
                                                     inner join t_ins_sydyb_insitem y on y.ypbm = c.insuranceid_chr and y.hjalririaid_chr = c.hjalririaid_chr
                                                     where c.itemid_chr = ? and c.hjalririaid_chr = ?", out dtResult, p_strItemID, p_strHjalririaId);
        }

        /// <summary>
        /// 门诊处方的医保票据号
        /// </summary>
        [AutoComplete]
        public long m_lngGetYbBillNo(string p_strRecipeNo, string p_strHjalririaID, out string p_strBillno)
        {
            p_strBillno = string.Empty;
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select billno_vchr from t_ins_sydyb_billno where recipeno_chr = ? and hjalririaid_chr = ?", out dtResult, p_strRecipeNo, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                p_strBillno = dtResult.Rows[0][0].ToString();
            return lngRes;
        }
    }
}
