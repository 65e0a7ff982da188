using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// 质控类共用的 SQL: 批次及其项目的条件查询, 质控数据行转 clsQC_Data, IN 列表的 ? 占位
    /// </summary>
    internal static class clsQCSql
    {
        internal const string c_strDataSelect = @"select q.qcdata_seq_int, q.qcbatch_seq_int, q.deviceid_chr, q.device_check_item_id_chr, d.device_check_item_name_vchr,
       q.qcdata_num, to_char(q.qcdate_dat, 'yyyy-mm-dd') as qcdate, to_char(q.modify_dat, 'yyyy-mm-dd hh24:mi:ss') as modify_dat, q.qc_empid_chr,
       e.lastname_vchr as qc_emp_name, q.status_int
  from t_opr_lis_qc_data q
  left join t_bse_lis_device_check_item d on d.deviceid_chr = q.deviceid_chr and d.check_item_id_chr = q.device_check_item_id_chr and d.hjalririaid_chr = q.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = q.qc_empid_chr and e.hjalririaid_chr = q.hjalririaid_chr
 where q.hjalririaid_chr = ? and q.qcdate_dat >= cast(? as timestamp) and q.qcdate_dat <= cast(? as timestamp)";

        /// <summary>
        /// "?, ?, ..." 各值加入参数表
        /// </summary>
        internal static string s_strInList(IEnumerable<string> p_strValues, List<object> p_lstParam)
        {
            List<string> lstMark = new List<string>();
            foreach (string strValue in p_strValues)
            {
                lstMark.Add("?");
                p_lstParam.Add(strValue);
            }
            return lstMark.Count == 0 ? "null" : string.Join(", ", lstMark.ToArray());
        }

        internal static clsQC_Data s_objToData(DataRow p_dr)
        {
            clsQC_Data objData = new clsQC_Data();
            objData.m_lngQCDataSeq = Convert.ToInt64(p_dr["qcdata_seq_int"]);
            objData.m_lngQCBatchSeq = Convert.ToInt64(p_dr["qcbatch_seq_int"]);
            objData.m_strQCDeviceID = p_dr["deviceid_chr"].ToString();
            objData.m_strQCDeviceItemID = p_dr["device_check_item_id_chr"].ToString();
            objData.m_strQCDeviceItemName = p_dr["device_check_item_name_vchr"].ToString();
            objData.m_decQCData = p_dr["qcdata_num"] == DBNull.Value ? 0 : Convert.ToDouble(p_dr["qcdata_num"]);
            objData.m_strQCDate = p_dr["qcdate"].ToString();
            objData.m_strModifyDate = p_dr["modify_dat"].ToString();
            objData.m_strQC_EmpID_chr = p_dr["qc_empid_chr"].ToString();
            objData.m_strQC_Emp_Name = p_dr["qc_emp_name"].ToString();
            objData.m_enuQCDataStatus = (enuQCDataStatus)Convert.ToInt32(p_dr["status_int"]);
            return objData;
        }

        /// <summary>
        /// 有效批次及其项目, 一行一个批次项目; 条件为空的不参与
        /// </summary>
        internal static long s_lngQueryBatch(string p_strHjalririaID, clsLisQCBatchSchVO p_objSch, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(p_strHjalririaID);
            string strSql = @"select b.qcbatch_seq_int, b.workgroup_seq_int, w.workgroup_name_vchr, b.deviceid_chr, v.device_code_vchr, v.devicename_vchr,
       s.device_check_item_id_chr, d.device_check_item_name_vchr, b.qcsample_lotno_vchr, b.qcsample_source_vchr, b.qcsample_vendor_vchr,
       b.reagent_vchr, b.reagent_batch_vchr, s.checkmethod_name_vchr, s.wavelength_vchr, s.qcrules_vchr, s.resultunit_vchr, s.avg_num, s.sd_num, s.cv_num,
       b.begin_dat, b.end_dat, b.summary_vchr, b.operator_id_chr, e.lastname_vchr as operator_name, b.modify_dat, b.status_int, b.sort_num_int,
       b.concentration_seq_int, c.concentration_vchr, b.devicesample_id_vchr
  from t_opr_lis_qc_batch b
  left join t_opr_lis_qc_batch_set s on s.qcbatch_seq_int = b.qcbatch_seq_int and s.hjalririaid_chr = b.hjalririaid_chr and s.status_int = 1
  left join t_bse_lis_device_check_item d on d.deviceid_chr = s.deviceid_chr and d.check_item_id_chr = s.device_check_item_id_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_lis_device v on v.deviceid_chr = b.deviceid_chr and v.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_lis_workgroup w on w.workgroup_seq_int = b.workgroup_seq_int and w.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_lis_qc_concentration c on c.concentration_seq_int = b.concentration_seq_int and c.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = b.operator_id_chr and e.hjalririaid_chr = b.hjalririaid_chr
 where b.hjalririaid_chr = ? and b.status_int = 1";
            if (p_objSch != null)
            {
                if (p_objSch.m_lngQCBatchSeq > 0)
                {
                    strSql += " and b.qcbatch_seq_int = ?";
                    lstParam.Add(p_objSch.m_lngQCBatchSeq);
                }
                if (p_objSch.m_intWorkGroupSeq > 0)
                {
                    strSql += " and b.workgroup_seq_int = ?";
                    lstParam.Add(p_objSch.m_intWorkGroupSeq);
                }
                if (!string.IsNullOrEmpty(p_objSch.m_strQCCheckItem))
                {
                    strSql += " and s.device_check_item_id_chr = ?";
                    lstParam.Add(p_objSch.m_strQCCheckItem);
                }
                if (!string.IsNullOrEmpty(p_objSch.m_strQCDevice))
                {
                    strSql += " and b.deviceid_chr = ?";
                    lstParam.Add(p_objSch.m_strQCDevice);
                }
                if (!string.IsNullOrEmpty(p_objSch.m_strQCSampleLotNO))
                {
                    strSql += " and b.qcsample_lotno_vchr like ?";
                    lstParam.Add(p_objSch.m_strQCSampleLotNO + "%");
                }
                if (p_objSch.m_datQueryBegin != DateTime.MinValue)
                {
                    strSql += " and nvl(b.end_dat, cast(? as timestamp)) >= cast(? as timestamp)";
                    lstParam.Add(p_objSch.m_datQueryBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                    lstParam.Add(p_objSch.m_datQueryBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (p_objSch.m_datQueryEnd != DateTime.MinValue && p_objSch.m_datQueryEnd != DateTime.MaxValue)
                {
                    strSql += " and nvl(b.begin_dat, cast(? as timestamp)) <= cast(? as timestamp)";
                    lstParam.Add(p_objSch.m_datQueryEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    lstParam.Add(p_objSch.m_datQueryEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by b.sort_num_int, b.qcbatch_seq_int, s.sort_num_int", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 取序列 seq_lis_qc 的下一个值
        /// </summary>
        internal static long s_lngNextSeq(out long p_lngSeq)
        {
            p_lngSeq = 0;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_qc')", out dtbSeq);
            if (lngRes > 0 && dtbSeq.Rows.Count > 0)
            {
                p_lngSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
            }
            return lngRes;
        }
    }
}
