using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ins.GDTraceCode.Svc
{
    /// <summary>
    /// 追溯码中间件查询(184 InfSvc_Query)：医保接口配置(t_sys_config)、追溯码字典(t_ins_zsm_dic)、
    /// 发药/退药追溯码(t_ins_zsm_sale)、出入库追溯码(t_ins_zsm_inout)、药品(t_bse_medicine)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class Svc_Query : clsSvc_GDTraceCodeBase
    {
        public Svc_Query()
            : base()
        {
            this.strObjectName = "Svc_Query";
        }

        /// <summary>
        /// 医保接口配置(code_vchr, value_vchr)，如 GZYBAPI/GDSYBAPI 的 URL USERID PASSWORD ...
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return m_lngQuery(@"select code_vchr, value_vchr
                                  from t_sys_config
                                 where type_vchr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1", out p_dtConfig, p_strTypes, p_strHjalririaID);
        }

        /// <summary>
        /// 按追溯码前7位查追溯码字典及药品
        /// </summary>
        [AutoComplete]
        public long m_lngQueryTraceCodeDic(string p_strCodePre7, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select d.codepre7_chr, d.medicineid_chr, m.medicinename_vchr, d.ybcode_vchr,
                                       d.medicinename_vchr as dicmedname_vchr, d.medspec_vchr, d.productor_vchr
                                  from t_ins_zsm_dic d
                                  left join t_bse_medicine m
                                    on m.medicineid_chr = d.medicineid_chr
                                   and m.hjalririaid_chr = d.hjalririaid_chr
                                 where d.codepre7_chr = ?
                                   and d.hjalririaid_chr = ?
                                   and d.medicineid_chr is not null", out p_dtbResult, p_strCodePre7, p_strHjalririaID);
        }

        /// <summary>
        /// 按发药明细(处方)取有效(未退)的发药追溯码：MEDICINEID_CHR, OUTPATRECIPEID_CHR, SOURCECODE_VCHR。
        /// 发药时用于显示已录的码，退药时即可退回的码，两者同一查询。
        /// </summary>
        [AutoComplete]
        public long m_lngGetSaleTraceCode(List<string> p_lstOutpatrecipeID, string p_strHjalririaID, bool p_isRefund, out DataTable p_dtResult)
        {
            if (p_lstOutpatrecipeID == null || p_lstOutpatrecipeID.Count == 0)
            {
                p_dtResult = m_dtEmpty("medicineid_chr", "outpatrecipeid_chr", "sourcecode_vchr");
                return 1;
            }
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            string strIn = m_strInList(p_lstOutpatrecipeID, lstParam);
            return m_lngQuery(@"select s.medicineid_chr, s.outpatrecipeid_chr, s.sourcecode_vchr
                                  from t_ins_zsm_sale s
                                 where s.hjalririaid_chr = ?
                                   and s.isrefund_int = 0
                                   and s.outpatrecipeid_chr in (" + strIn + @")
                                   and not exists (select 1 from t_ins_zsm_sale r
                                                    where r.hjalririaid_chr = s.hjalririaid_chr
                                                      and r.isrefund_int = 1
                                                      and r.outpatrecipeid_chr = s.outpatrecipeid_chr
                                                      and r.sourcecode_vchr = s.sourcecode_vchr)
                                 order by s.serno_int", out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 某药品某次出入库的追溯码(sourcecodes_clob 逗号分隔)，最近的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select serno_int, medicineid_chr, optype_chr, seriesid_chr, sourcecodes_clob, uploadstate_int
                                  from t_ins_zsm_inout
                                 where medicineid_chr = ?
                                   and optype_chr = ?
                                   and seriesid_chr = ?
                                   and hjalririaid_chr = ?
                                 order by serno_int desc", out p_dtResult, p_strMedID, p_strOPType, strSeriesID, p_strHjalririaID);
        }

        /// <summary>
        /// 药品基本信息：medicineid_chr, medicinename_vchr, insuranceid_vchr(医保编码), packqty_dec
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedBaseInfo(List<string> lstMedID, out DataTable dtResult, string p_strHjalririaID)
        {
            if (lstMedID == null || lstMedID.Count == 0)
            {
                dtResult = m_dtEmpty("medicineid_chr", "medicinename_vchr", "insuranceid_vchr", "packqty_dec");
                return 1;
            }
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            string strIn = m_strInList(lstMedID, lstParam);
            return m_lngQuery(@"select medicineid_chr, medicinename_vchr, insuranceid_vchr, packqty_dec
                                  from t_bse_medicine
                                 where hjalririaid_chr = ?
                                   and medicineid_chr in (" + strIn + ")", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 已使用(已发药未退)的追溯码：SOURCECODE_VCHR, USEDCOUNT_INT；没有返回行即都未使用
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsedCodeCount(List<string> lstCode, out DataTable dtResult, string p_strHjalririaID)
        {
            if (lstCode == null || lstCode.Count == 0)
            {
                dtResult = m_dtEmpty("sourcecode_vchr", "usedcount_int");
                return 1;
            }
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            string strIn = m_strInList(lstCode, lstParam);
            return m_lngQuery(@"select s.sourcecode_vchr, count(*) as usedcount_int
                                  from t_ins_zsm_sale s
                                 where s.hjalririaid_chr = ?
                                   and s.isrefund_int = 0
                                   and s.sourcecode_vchr in (" + strIn + @")
                                   and not exists (select 1 from t_ins_zsm_sale r
                                                    where r.hjalririaid_chr = s.hjalririaid_chr
                                                      and r.isrefund_int = 1
                                                      and r.outpatrecipeid_chr = s.outpatrecipeid_chr
                                                      and r.sourcecode_vchr = s.sourcecode_vchr)
                                 group by s.sourcecode_vchr", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 3505 发药/退药追溯码(按录入时间、上传状态 0/1，-1 全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGet3505Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(m_dtmParse(begintime, DateTime.Today));
            lstParam.Add(m_dtmParse(endtime, DateTime.Now));
            string strState = "";
            if (p_intUploadState != -1)
            {
                strState = " and s.uploadstate_int = ?";
                lstParam.Add(p_intUploadState);
            }
            return m_lngQuery(@"select s.serno_int, s.outpatrecipeid_chr, s.medicineid_chr,
                                       nvl(s.medicinename_vchr, m.medicinename_vchr) as medicinename_vchr, s.medspec_vchr,
                                       case when s.ybcode_vchr is null or s.ybcode_vchr = '' then m.insuranceid_vchr else s.ybcode_vchr end as ybcode_vchr,
                                       s.sourcecode_vchr, s.patname_vchr, s.amount_dec, s.unit_vchr, s.isrefund_int,
                                       s.opername_vchr, s.create_dat, s.uploadstate_int, s.upload_dat, s.uploadmsg_vchr
                                  from t_ins_zsm_sale s
                                  left join t_bse_medicine m
                                    on m.medicineid_chr = s.medicineid_chr
                                   and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.hjalririaid_chr = ?
                                   and s.create_dat between ? and ?" + strState + @"
                                 order by s.serno_int", out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 3501 商品盘存：初始化入库(108)的出入库追溯码
        /// </summary>
        [AutoComplete]
        public long m_lngGet3501Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngGetInOutData(begintime, endtime, p_intUploadState, out dtResult, p_strHjalririaID, "o.optype_chr = '108'");
        }

        /// <summary>
        /// 3502 库存变更：调拨/盘盈盘亏/报损/其他出入库(101~107)的出入库追溯码
        /// </summary>
        [AutoComplete]
        public long m_lngGet3502Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngGetInOutData(begintime, endtime, p_intUploadState, out dtResult, p_strHjalririaID, "o.optype_chr <> '108'");
        }

        private long m_lngGetInOutData(string begintime, string endtime, int p_intUploadState, out DataTable dtResult, string p_strHjalririaID, string p_strTypeCondition)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(m_dtmParse(begintime, DateTime.Today));
            lstParam.Add(m_dtmParse(endtime, DateTime.Now));
            string strState = "";
            if (p_intUploadState != -1)
            {
                strState = " and o.uploadstate_int = ?";
                lstParam.Add(p_intUploadState);
            }
            return m_lngQuery(@"select o.serno_int, o.medicineid_chr, m.medicinename_vchr, m.insuranceid_vchr as ybcode_vchr,
                                       o.optype_chr, o.seriesid_chr, o.sourcecodes_clob, o.opername_vchr, o.create_dat,
                                       o.uploadstate_int, o.upload_dat, o.uploadmsg_vchr
                                  from t_ins_zsm_inout o
                                  left join t_bse_medicine m
                                    on m.medicineid_chr = o.medicineid_chr
                                   and m.hjalririaid_chr = o.hjalririaid_chr
                                 where o.hjalririaid_chr = ?
                                   and o.create_dat between ? and ?
                                   and o.seriesid_chr is not null
                                   and " + p_strTypeCondition + strState + @"
                                 order by o.serno_int", out dtResult, lstParam.ToArray());
        }
    }
}
