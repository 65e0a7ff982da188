using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// 质控字典及批次查询(250 Inf_clsQueryQC_Serv, clsDcl_QCLisControl): 检验类别/申请单元/项目树, 仪器的质控项目
    /// t_bse_lis_device_check_item, 检测方法 t_bse_lis_check_method, 浓度 t_bse_lis_qc_concentration, 厂商 t_bse_lis_vendor,
    /// 工作组 t_bse_lis_workgroup, 质控批次 t_opr_lis_qc_batch 及其项目 t_opr_lis_qc_batch_set
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryQC_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 项目树: 根下每个检验类别一个节点, 其下为含该类别项目的申请单元及单元的项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItemTree(string p_strHjalririaID, out clsLISUserGroupNode p_objRoot)
        {
            p_objRoot = null;
            DataTable dtbItem;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.check_category_id_chr, c.check_category_desc_vchr, u.apply_unit_id_chr, u.apply_unit_name_vchr,
       i.check_item_id_chr, i.check_item_name_vchr
  from t_aid_lis_apply_unit_detail d
  join t_aid_lis_apply_unit u on u.apply_unit_id_chr = d.apply_unit_id_chr and u.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_lis_check_category c on c.check_category_id_chr = i.check_category_id_chr and c.hjalririaid_chr = i.hjalririaid_chr
 where d.hjalririaid_chr = ?
 order by c.check_category_id_chr, u.apply_unit_id_chr, d.print_seq_int", out dtbItem, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objRoot = new clsLISUserGroupNode();
                p_objRoot.strID = "0";
                p_objRoot.strName = "全部";
                p_objRoot.objChildNodes = new List<clsLISUserGroupNode>();
                clsLISUserGroupNode objGroup = null;
                clsLISApplyUnitNode objUnit = null;
                foreach (DataRow dr in dtbItem.Rows)
                {
                    if (objGroup == null || objGroup.strID != dr["check_category_id_chr"].ToString())
                    {
                        objGroup = new clsLISUserGroupNode();
                        objGroup.strID = dr["check_category_id_chr"].ToString();
                        objGroup.strName = dr["check_category_desc_vchr"].ToString();
                        objGroup.objChildNodes = new List<clsLISUserGroupNode>();
                        objGroup.objUnitNodes = new List<clsLISApplyUnitNode>();
                        p_objRoot.objChildNodes.Add(objGroup);
                        objUnit = null;
                    }
                    if (objUnit == null || objUnit.strID != dr["apply_unit_id_chr"].ToString())
                    {
                        objUnit = new clsLISApplyUnitNode();
                        objUnit.strID = dr["apply_unit_id_chr"].ToString();
                        objUnit.Name = dr["apply_unit_name_vchr"].ToString();
                        objUnit.objItems = new List<clsLISCheckItemNode>();
                        objGroup.objUnitNodes.Add(objUnit);
                    }
                    clsLISCheckItemNode objItem = new clsLISCheckItemNode();
                    objItem.strID = dr["check_item_id_chr"].ToString();
                    objItem.strName = dr["check_item_name_vchr"].ToString();
                    objUnit.objItems.Add(objItem);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 仪器的项目(质控项目 ID 为检验项目 ID, 名称为仪器项目名)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeviceQCCheckItemByID(string p_strDeviceID, string p_strHjalririaID, out clsLISCheckItemNode[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbItem;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr, device_check_item_name_vchr from t_bse_lis_device_check_item
 where deviceid_chr = ? and hjalririaid_chr = ? order by check_item_id_chr", out dtbItem, p_strDeviceID, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLISCheckItemNode> lstItem = new List<clsLISCheckItemNode>();
                foreach (DataRow dr in dtbItem.Rows)
                {
                    clsLISCheckItemNode objItem = new clsLISCheckItemNode();
                    objItem.strID = dr["check_item_id_chr"].ToString();
                    objItem.strName = dr["device_check_item_name_vchr"].ToString();
                    lstItem.Add(objItem);
                }
                p_objResultArr = lstItem.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngFindCheckMethod(string p_strHjalririaID, out clsLisCheckMethodVO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select method_seq_int, method_name_vchr, pycode_chr, wbcode_chr from t_bse_lis_check_method where hjalririaid_chr = ? order by method_seq_int", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisCheckMethodVO> lstResult = new List<clsLisCheckMethodVO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLisCheckMethodVO objVO = new clsLisCheckMethodVO();
                    objVO.m_intSeq = Convert.ToInt32(dr["method_seq_int"]);
                    objVO.m_strName = dr["method_name_vchr"].ToString();
                    objVO.m_strPycode = dr["pycode_chr"].ToString();
                    objVO.m_strWbcode = dr["wbcode_chr"].ToString();
                    lstResult.Add(objVO);
                }
                p_objRecordArr = lstResult.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngFindConcentration(string p_strHjalririaID, out clsLisConcentrationVO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select concentration_seq_int, concentration_vchr, status_int from t_bse_lis_qc_concentration where hjalririaid_chr = ? and status_int = 1 order by concentration_seq_int", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisConcentrationVO> lstResult = new List<clsLisConcentrationVO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLisConcentrationVO objVO = new clsLisConcentrationVO();
                    objVO.m_intSeq = Convert.ToInt32(dr["concentration_seq_int"]);
                    objVO.m_strConcentration = dr["concentration_vchr"].ToString();
                    objVO.m_enmStatus = (enmQCStatus)Convert.ToInt32(dr["status_int"]);
                    lstResult.Add(objVO);
                }
                p_objResultArr = lstResult.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngFindVendor(string p_strHjalririaID, out clsLisVendorVO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select vendor_seq_int, vendor_id_chr, vendor_name_vchr, pycode_chr, wbcode_chr from t_bse_lis_vendor where hjalririaid_chr = ? order by vendor_seq_int", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisVendorVO> lstResult = new List<clsLisVendorVO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLisVendorVO objVO = new clsLisVendorVO();
                    objVO.m_intSeq = Convert.ToInt32(dr["vendor_seq_int"]);
                    objVO.m_strId = dr["vendor_id_chr"].ToString();
                    objVO.m_strVendor = dr["vendor_name_vchr"].ToString();
                    objVO.m_strPycode = dr["pycode_chr"].ToString();
                    objVO.m_strWbcode = dr["wbcode_chr"].ToString();
                    lstResult.Add(objVO);
                }
                p_objResultArr = lstResult.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngFindWorkGroup(string p_strHjalririaID, out clsLisWorkGroupVO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select workgroup_seq_int, workgroup_name_vchr, summary_vchr, status_int from t_bse_lis_workgroup where hjalririaid_chr = ? and status_int = 1 order by workgroup_seq_int", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisWorkGroupVO> lstResult = new List<clsLisWorkGroupVO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLisWorkGroupVO objVO = new clsLisWorkGroupVO();
                    objVO.m_intSeq = Convert.ToInt32(dr["workgroup_seq_int"]);
                    objVO.m_strName = dr["workgroup_name_vchr"].ToString();
                    objVO.m_strSummary = dr["summary_vchr"].ToString();
                    objVO.m_enmStatus = (enmQCStatus)Convert.ToInt32(dr["status_int"]);
                    lstResult.Add(objVO);
                }
                p_objResultArr = lstResult.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 质控批次及其项目(一行一个批次项目), 按批次号、工作组、项目、仪器、批号及批次起止落在查询时段内的条件查
        /// </summary>
        [AutoComplete]
        public long m_lngFindQCBatchCombinatorial(string p_strHjalririaID, clsLisQCBatchSchVO p_objCondition, out clsLisQCBatchVO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            DataTable dtbResult;
            long lngRes = clsQCSql.s_lngQueryBatch(p_strHjalririaID, p_objCondition, out dtbResult);
            if (lngRes > 0)
            {
                List<clsLisQCBatchVO> lstResult = new List<clsLisQCBatchVO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLisQCBatchVO objVO = new clsLisQCBatchVO();
                    objVO.m_lngSeq = Convert.ToInt64(dr["qcbatch_seq_int"]);
                    objVO.m_intWorkGroupSeq = dr["workgroup_seq_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["workgroup_seq_int"]);
                    objVO.m_strWorkGroupName = dr["workgroup_name_vchr"].ToString();
                    objVO.m_strDeviceModel = dr["device_code_vchr"].ToString();
                    objVO.m_strDeviceId = dr["deviceid_chr"].ToString();
                    objVO.m_strDeviceName = dr["devicename_vchr"].ToString();
                    objVO.m_strCheckItemId = dr["device_check_item_id_chr"].ToString();
                    objVO.m_strCheckItemName = dr["device_check_item_name_vchr"].ToString();
                    objVO.m_strSampleLotNo = dr["qcsample_lotno_vchr"].ToString();
                    objVO.m_strSampleSource = dr["qcsample_source_vchr"].ToString();
                    objVO.m_strSampleVendor = dr["qcsample_vendor_vchr"].ToString();
                    objVO.m_strReagent = dr["reagent_vchr"].ToString();
                    objVO.m_strReagentBatch = dr["reagent_batch_vchr"].ToString();
                    objVO.m_strCheckmethodName = dr["checkmethod_name_vchr"].ToString();
                    double.TryParse(dr["wavelength_vchr"].ToString(), out objVO.m_dblWaveLength);
                    objVO.m_strQCRules = dr["qcrules_vchr"].ToString();
                    objVO.m_strResultUnit = dr["resultunit_vchr"].ToString();
                    objVO.m_dtBegin = dr["begin_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["begin_dat"]);
                    objVO.m_dtEnd = dr["end_dat"] == DBNull.Value ? DateTime.MaxValue : Convert.ToDateTime(dr["end_dat"]);
                    objVO.m_strSummary = dr["summary_vchr"].ToString();
                    objVO.m_strOperatorId = dr["operator_id_chr"].ToString();
                    objVO.m_strOperatorName = dr["operator_name"].ToString();
                    objVO.m_dtModify = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]);
                    objVO.m_enmStatus = (enmQCStatus)Convert.ToInt32(dr["status_int"]);
                    objVO.m_strSortNum = dr["sort_num_int"].ToString();
                    lstResult.Add(objVO);
                }
                p_objRecordArr = lstResult.ToArray();
            }
            return lngRes;
        }
    }
}
