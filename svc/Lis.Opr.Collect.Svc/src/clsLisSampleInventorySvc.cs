using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Svc
{
    /// <summary>
    /// 标本入库查询(251 frmLisSampleInventory, Inf_clsLisSampleInventoryQuerySvc): 入库批次 t_opr_lis_sample_inventory 及其标本
    /// t_opr_lis_sample_inventory_detail
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisSampleInventoryQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 入库批次的列
        /// </summary>
        private const string c_strInventorySelect = @"select i.inven_barcode_vchr, e.lastname_vchr as opername, to_char(i.creat_date, 'yyyy-mm-dd hh24:mi:ss') as creat_date
  from t_opr_lis_sample_inventory i
  left join t_bse_employee e on e.empid_chr = i.operator_id_chr and e.hjalririaid_chr = i.hjalririaid_chr
 where i.hjalririaid_chr = ?";

        /// <summary>
        /// 起止时间内的入库批次; 批次条码不为空时只取该批次
        /// </summary>
        [AutoComplete]
        public long m_lngQueryInventoryInfo(string p_strDateFrom, string p_strDateTo, string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            if (!string.IsNullOrEmpty(p_strBarcode))
            {
                return m_lngQueryInventoryInfo(p_strBarcode, p_strHjalririaID, out p_dtResult);
            }
            return clsParameterSqlTool.s_lngQuery(c_strInventorySelect + " and i.creat_date between ? and ? order by i.creat_date", out p_dtResult,
                p_strHjalririaID, Convert.ToDateTime(p_strDateFrom), Convert.ToDateTime(p_strDateTo));
        }

        [AutoComplete]
        public long m_lngQueryInventoryInfo(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strInventorySelect + " and i.inven_barcode_vchr = ?", out p_dtResult, p_strHjalririaID, p_strBarcode);
        }

        /// <summary>
        /// 条码对应的已采集标本
        /// </summary>
        [AutoComplete]
        public long m_lngSampleInfoByBarcode(string p_strBarcode, string p_strHjalririaID, out clsSampleInfo p_objSampleInfo)
        {
            p_objSampleInfo = null;
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.barcode_vchr = ? and s.status_int >= 2", out dtbSample, p_strHjalririaID, p_strBarcode);
            if (lngRes > 0 && dtbSample.Rows.Count > 0)
            {
                p_objSampleInfo = clsQuerySampleCollection_Serv.s_objSampleInfo(dtbSample.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 入库批次中的标本
        /// </summary>
        [AutoComplete]
        public long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select inven_barcode_vchr, sample_barcode_vchr, patient_name_vchr, status_int from t_opr_lis_sample_inventory_detail
 where inven_barcode_vchr = ? and hjalririaid_chr = ? order by sample_barcode_vchr", out p_dtResult, p_strBarcode, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 标本入库(251 Inf_clsLisSampleInventorySvc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsLisSampleInventorySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 标本放入批次; 批次条码为空时新建批次("KC" 加序号), 返回其条码。已在批次中的标本不重复放入
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInventory(string p_strInvenBarcode, string p_strOperator, string p_strHjalririaID, clsSample_Inventory_VO[] p_objSampleInventoryArr, out string p_strBarcode)
        {
            p_strBarcode = p_strInvenBarcode;
            long lngRes = 1;
            if (string.IsNullOrEmpty(p_strBarcode))
            {
                DataTable dtbSeq;
                lngRes = clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_inventory')", out dtbSeq);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                p_strBarcode = "KC" + dtbSeq.Rows[0][0].ToString().PadLeft(8, '0');
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_sample_inventory (inven_barcode_vchr, hjalririaid_chr, operator_id_chr) values (?, ?, ?)",
                    p_strBarcode, p_strHjalririaID, p_strOperator);
            }
            foreach (clsSample_Inventory_VO objSample in p_objSampleInventoryArr)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_sample_inventory_detail (inven_barcode_vchr, sample_barcode_vchr, hjalririaid_chr, patient_name_vchr, status_int)
values (?, ?, ?, ?, 0) on conflict do nothing", p_strBarcode, objSample.m_strSample_Barcode_vchr, p_strHjalririaID, objSample.m_strPatient_Name_vchr);
                if (lngRes <= 0)
                {
                    throw new Exception("标本入库失败: " + objSample.m_strSample_Barcode_vchr);
                }
            }
            return lngRes;
        }
    }
}
