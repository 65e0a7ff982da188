using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ins.GDTraceCode.Svc
{
    /// <summary>
    /// 追溯码中间件更新(184 InfSvc_Update)：发药/退药追溯码(t_ins_zsm_sale)、出入库追溯码(t_ins_zsm_inout)、
    /// 追溯码字典(t_ins_zsm_dic)及上传状态。返回值 &gt;0 成功。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class Svc_Update : clsSvc_GDTraceCodeBase
    {
        /// <summary>出入库类型：据入库单生成的出库追溯码记为"其他出库"</summary>
        private const string c_strOutByInStorage = "107";

        public Svc_Update()
            : base()
        {
            this.strObjectName = "Svc_Update";
        }

        /// <summary>
        /// 保存发药(或退药)追溯码，一行一个码：outpatrecipeid_chr medicineid_chr sourcecode_vchr
        /// patname_vchr medicinename_vchr medspec_vchr amount_dec unit_vchr ybcode_vchr operid_chr opername_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngAddZSMSale(DataTable p_datSource, bool p_isRefund, string p_strHjalririaID)
        {
            if (p_datSource == null)
                return -1;
            long lngRes = 1;
            DateTime dtmNow = DateTime.Now;
            foreach (DataRow dr in p_datSource.Rows)
            {
                lngRes = m_lngExecute(@"insert into t_ins_zsm_sale
                                          (serno_int, hjalririaid_chr, outpatrecipeid_chr, medicineid_chr, sourcecode_vchr, isrefund_int,
                                           patname_vchr, medicinename_vchr, medspec_vchr, amount_dec, unit_vchr, ybcode_vchr,
                                           operid_chr, opername_vchr, create_dat, uploadstate_int)
                                        values (seq_ins_zsm.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                    p_strHjalririaID, m_objValue(dr, "outpatrecipeid_chr"), m_objValue(dr, "medicineid_chr"), m_objValue(dr, "sourcecode_vchr"),
                    p_isRefund ? 1 : 0, m_objValue(dr, "patname_vchr"), m_objValue(dr, "medicinename_vchr"), m_objValue(dr, "medspec_vchr"),
                    m_objDecimal(dr, "amount_dec"), m_objValue(dr, "unit_vchr"), m_objValue(dr, "ybcode_vchr"),
                    m_objValue(dr, "operid_chr"), m_objValue(dr, "opername_vchr"), dtmNow);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存追溯码字典(追溯码前7位 -> 药品)：codepre7_chr，medicineid_chr 或 ybcode_vchr(按 t_bse_medicine.insuranceid_vchr 对应)，
        /// 可带 medicinename_vchr medspec_vchr productor_vchr；同一前7位覆盖
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateZSMDic(DataTable p_datSource, string p_strHjalririaID)
        {
            if (p_datSource == null)
                return -1;
            long lngRes = 1;
            foreach (DataRow dr in p_datSource.Rows)
            {
                object objPre7 = m_objValue(dr, "codepre7_chr");
                if (objPre7 == null)
                    continue;
                object objMedID = m_objValue(dr, "medicineid_chr");
                object objYBCode = m_objValue(dr, "ybcode_vchr");
                if (objMedID == null && objYBCode != null)
                {
                    DataTable dtMed;
                    m_lngQuery(@"select medicineid_chr from t_bse_medicine
                                  where insuranceid_vchr = ? and hjalririaid_chr = ?
                                  order by medicineid_chr", out dtMed, objYBCode, p_strHjalririaID);
                    if (dtMed != null && dtMed.Rows.Count > 0)
                        objMedID = dtMed.Rows[0]["medicineid_chr"];
                }
                lngRes = m_lngExecute(@"delete from t_ins_zsm_dic where codepre7_chr = ? and hjalririaid_chr = ?", objPre7, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                lngRes = m_lngExecute(@"insert into t_ins_zsm_dic
                                          (codepre7_chr, hjalririaid_chr, medicineid_chr, ybcode_vchr, medicinename_vchr, medspec_vchr, productor_vchr, modify_dat)
                                        values (?, ?, ?, ?, ?, ?, ?, ?)",
                    objPre7, p_strHjalririaID, objMedID, objYBCode, m_objValue(dr, "medicinename_vchr"), m_objValue(dr, "medspec_vchr"),
                    m_objValue(dr, "productor_vchr"), DateTime.Now);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 回写发药追溯码上传状态：serno_int uploadstate_int uploadmsg_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateZSMUploadState(DataTable p_datSource, string p_strHjalririaID)
        {
            return m_lngUpdateState("t_ins_zsm_sale", p_datSource, p_strHjalririaID);
        }

        /// <summary>
        /// 回写出入库追溯码上传状态：serno_int uploadstate_int uploadmsg_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateZSMInOutStorageUploadState(DataTable p_datSource, string p_strHjalririaID)
        {
            return m_lngUpdateState("t_ins_zsm_inout", p_datSource, p_strHjalririaID);
        }

        private long m_lngUpdateState(string p_strTable, DataTable p_datSource, string p_strHjalririaID)
        {
            if (p_datSource == null)
                return -1;
            long lngRes = 1;
            DateTime dtmNow = DateTime.Now;
            foreach (DataRow dr in p_datSource.Rows)
            {
                lngRes = m_lngExecute("update " + p_strTable + @"
                                          set uploadstate_int = ?, upload_dat = ?, uploadmsg_vchr = ?
                                        where serno_int = ? and hjalririaid_chr = ?",
                    m_objDecimal(dr, "uploadstate_int") ?? 0m, dtmNow, m_objValue(dr, "uploadmsg_vchr"), m_objDecimal(dr, "serno_int"), p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存某药品某次出入库的追溯码(覆盖原有)；码列表为空时即清除
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID, List<string> p_lstTraceCode, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute(@"delete from t_ins_zsm_inout
                                          where medicineid_chr = ? and optype_chr = ? and seriesid_chr = ? and hjalririaid_chr = ?",
                p_strMedID, p_strOPType, strSeriesID, p_strHjalririaID);
            if (lngRes < 0 || p_lstTraceCode == null || p_lstTraceCode.Count == 0)
                return lngRes;
            return m_lngExecute(@"insert into t_ins_zsm_inout
                                    (serno_int, hjalririaid_chr, medicineid_chr, optype_chr, seriesid_chr, sourcecodes_clob, create_dat, uploadstate_int)
                                  values (seq_ins_zsm.nextval, ?, ?, ?, ?, ?, ?, 0)",
                p_strHjalririaID, p_strMedID, p_strOPType, strSeriesID, string.Join(",", p_lstTraceCode), DateTime.Now);
        }

        /// <summary>
        /// 据入库单(入库记录 seriesid_chr 为该单号)生成待定出库追溯码：出库单号(seriesid_chr)待保存后由
        /// m_lngUpdateOutSeriesidWhenSave 填入
        /// </summary>
        [AutoComplete]
        public long m_lngInsertOutTraceCodeByInStorage(string p_strInStorageBillID, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_zsm_inout
                                    (serno_int, hjalririaid_chr, medicineid_chr, optype_chr, seriesid_chr, instoragebillid_chr, sourcecodes_clob, create_dat, uploadstate_int)
                                  select seq_ins_zsm.nextval, i.hjalririaid_chr, i.medicineid_chr, ?, null, i.seriesid_chr, i.sourcecodes_clob, ?, 0
                                    from t_ins_zsm_inout i
                                   where i.seriesid_chr = ?
                                     and i.hjalririaid_chr = ?
                                     and i.optype_chr in ('101', '103', '106', '108')",
                c_strOutByInStorage, DateTime.Now, p_strInStorageBillID, p_strHjalririaID);
        }

        /// <summary>
        /// 出库单保存后，把待定出库追溯码的操作流水号更新为该出库单号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOutSeriesidWhenSave(string p_strOutStorageBillID, string p_strHjalririaID)
        {
            return m_lngExecute(@"update t_ins_zsm_inout
                                     set seriesid_chr = ?
                                   where seriesid_chr is null
                                     and optype_chr = ?
                                     and hjalririaid_chr = ?",
                p_strOutStorageBillID, c_strOutByInStorage, p_strHjalririaID);
        }
    }
}
