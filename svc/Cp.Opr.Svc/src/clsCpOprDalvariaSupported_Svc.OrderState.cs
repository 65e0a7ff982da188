using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)"病人医嘱"页的提交后回读、停止与医嘱内容检索: 病人医嘱 t_opr_bih_order
    /// (医嘱序号即医嘱ID, 状态码见 m_lngGetOrderStatus); 生成申请单时的节点项目映射(t_opr_cp_nodeorderentry)
    /// </summary>
    public partial class clsCpOprDalvariaSupported_Svc
    {
        /// <summary>
        /// 由医嘱序号获取医嘱; 全部提交时为该病人本次住院所有已提交(p_objDoctorOrder_VO.m_strORDER_STATUS)而未停止的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrderByID(clsDoctorOrder_VO p_objDoctorOrder_VO, out clsDoctorOrder_VO[] p_objResult, bool p_blnCommitAll)
        {
            p_objResult = null;
            DataTable dtb;
            long lngRes;
            if (p_blnCommitAll)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientOrderSql + @"
 where nvl(p.extendid_vchr, p.patientid_chr) = ? and r.inpatientcount_int = ? and o.status_int = ?
 order by o.startdate_dat, o.orderid_chr", out dtb, p_objDoctorOrder_VO.m_strPATIENT_ID, Convert.ToInt32(p_objDoctorOrder_VO.m_strVISIT_ID),
                    Convert.ToInt32(p_objDoctorOrder_VO.m_strORDER_STATUS));
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientOrderSql + @"
 where o.orderid_chr = ?", out dtb, p_objDoctorOrder_VO.m_strORDER_NO);
            }
            if (lngRes > 0)
            {
                p_objResult = s_objToOrders(dtb);
            }
            return lngRes;
        }

        /// <summary>
        /// 处方权 Key 盘: Key 盘(数字证书)及其持有人登记在 CA 系统, 本程序无其表, 任何 Key 均答无处方权
        /// </summary>
        [AutoComplete]
        public long m_lngCheckKeyHasPrescriptionRight(string p_strSerialNumber, out bool p_blnHasRight, string p_strHjalririaId)
        {
            p_blnHasRight = false;
            return 1;
        }

        /// <summary>
        /// 配伍医嘱(组首医嘱, 无则医嘱本身)的执行状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseOrderStatusByRelatedOrderNO(clsDoctorOrder_VO p_objOrder, out string p_strOrderStatus)
        {
            p_strOrderStatus = string.Empty;
            DataTable dtb;
            string strOrderNo = string.IsNullOrEmpty(p_objOrder.m_strRELATED_ORDER_NO) ? p_objOrder.m_strORDER_NO : p_objOrder.m_strRELATED_ORDER_NO;
            long lngRes = clsParameterSqlTool.s_lngQuery("select to_char(status_int) order_status from t_opr_bih_order where orderid_chr = ?", out dtb, strOrderNo);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                p_strOrderStatus = dtb.Rows[0]["order_status"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 停止医嘱: 执行中(2)的长期医嘱(executetype_int = m_strCmpOrderStatus)及其配伍子医嘱置为停止(3),
        /// 停止时间取 m_strSTART_DATE_TIME, 停止医生 m_strDOCTOR; 无可停止的医嘱返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngStopDocOrder(int p_intOrderType, ref clsDoctorOrder_VO p_objRecord)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = 3, stopdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), stoper_chr = ?
 where (orderid_chr = ? or parentid_chr = ?) and status_int = 2 and executetype_int = ?", out lngAffected, p_objRecord.m_strSTART_DATE_TIME, p_objRecord.m_strDOCTOR,
                p_objRecord.m_strORDER_NO, p_objRecord.m_strORDER_NO, Convert.ToInt32(p_objRecord.m_strCmpOrderStatus));
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 该病人本次住院中已停止的该医嘱(含配伍子医嘱), 供停止后电子签名
        /// </summary>
        [AutoComplete]
        public long m_lngGetStopDoctorOrderForDigitalSign(string p_strPatientID, string p_strVisitID, string p_strOrderNO, out clsDoctorOrder_VO[] p_objOrder)
        {
            p_objOrder = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strPatientOrderSql + @"
 where nvl(p.extendid_vchr, p.patientid_chr) = ? and r.inpatientcount_int = ?
   and (o.orderid_chr = ? or o.parentid_chr = ?) and o.stopdate_dat is not null
 order by o.orderid_chr", out dtb, p_strPatientID, Convert.ToInt32(p_strVisitID), p_strOrderNO, p_strOrderNO);
            if (lngRes > 0)
            {
                p_objOrder = s_objToOrders(dtb);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱内容检索: 拼音码或名称以查找码开头的医嘱项目(名称、代码、拼音码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderContent(string p_strFindCode, out DataTable p_dtbResult, string p_strHjalririaId)
        {
            string strFind = (p_strFindCode ?? string.Empty).Trim();
            return clsParameterSqlTool.s_lngQuery(@"select item_name, item_code, input_code from clinic_item_name_dict
 where input_code like ? or item_name like ? order by input_code", out p_dtbResult, strFind.ToUpper() + "%", strFind + "%");
        }

        /// <summary>
        /// 生成申请单的路径节点映射: 病人在该节点申请的检验/检查项目(已记过的项目再申请时更新时间), m_strExecTime "1" 为路径重要项目
        /// </summary>
        [AutoComplete]
        public long m_lngGenerateOrderEntry(string strRegisterId, string strCpId, int intNode, System.Collections.ArrayList lstOrderVo, string p_strHjalririaId)
        {
            long lngRes = 1;
            foreach (jalmeDor.Cp.ValueObject.clsCpOrderDict_VO objOrder in lstOrderVo)
            {
                clsParameterSqlTool.s_lngExecute(@"delete from t_opr_cp_nodeorderentry
 where registerid_chr = ? and hjalririaid_chr = ? and cpid_vchr = ? and cpnodeno_int = ? and itemcode_vchr = ?", strRegisterId, p_strHjalririaId, strCpId, intNode, objOrder.m_strORDERDICID_CHR);
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_nodeorderentry (registerid_chr, hjalririaid_chr, cpid_vchr, cpnodeno_int, itemcode_vchr, itemname_vchr, important_int, entry_dat)
values (?, ?, ?, ?, ?, ?, ?, sysdate)", strRegisterId, p_strHjalririaId, strCpId, intNode, objOrder.m_strORDERDICID_CHR, objOrder.m_strOrderName, objOrder.m_strExecTime == "1" ? 1 : 0);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        private static clsDoctorOrder_VO[] s_objToOrders(DataTable p_dtb)
        {
            List<clsDoctorOrder_VO> lstOrder = new List<clsDoctorOrder_VO>();
            foreach (DataRow dr in p_dtb.Rows)
            {
                clsDoctorOrder_VO objOrder = new clsDoctorOrder_VO();
                objOrder.m_strPATIENT_ID = dr["patient_id"].ToString();
                objOrder.m_strVISIT_ID = dr["visit_id"].ToString();
                objOrder.m_strORDER_NO = dr["order_no"].ToString();
                objOrder.m_strORDER_SUB_NO = dr["order_sub_no"].ToString();
                objOrder.m_strSTART_DATE_TIME = dr["start_date_time"].ToString();
                objOrder.m_strSTART_STOP_INDICATOR = dr["start_stop_indicator"].ToString();
                objOrder.m_strREPEAT_INDICATOR = dr["repeat_indicator"].ToString();
                objOrder.m_strORDER_CLASS = dr["order_class"].ToString();
                objOrder.m_strORDER_TEXT = dr["order_text"].ToString();
                objOrder.m_strORDER_CODE = dr["order_code"].ToString();
                objOrder.m_strDOSAGE = dr["dosage"].ToString();
                objOrder.m_strDOSAGE_UNITS = dr["dosage_units"].ToString();
                objOrder.m_strADMINISTRATION = dr["administration"].ToString();
                objOrder.m_strFREQUENCY = dr["frequency"].ToString();
                objOrder.m_strFREQ_COUNTER = dr["freq_counter"].ToString();
                objOrder.m_strFREQ_INTERVAL = dr["freq_interval"].ToString();
                objOrder.m_strFREQ_INTERVAL_UNIT = dr["freq_interval_unit"].ToString();
                objOrder.m_strFREQ_DETAIL = dr["freq_detail"].ToString();
                objOrder.m_strORDERING_DEPT = dr["ordering_dept"].ToString();
                objOrder.m_strDOCTOR = dr["doctor"].ToString();
                objOrder.m_strNURSE = dr["nurse"].ToString();
                objOrder.m_strENTER_DATE_TIME = dr["enter_date_time"].ToString();
                objOrder.m_strORDER_STATUS = dr["order_status"].ToString();
                objOrder.m_strRELATED_ORDER_NO = dr["related_order_no"].ToString();
                objOrder.m_strBILLING_ATTR = dr["billing_attr"].ToString();
                objOrder.m_strDRUG_BILLING_ATTR = dr["drug_billing_attr"].ToString();
                objOrder.m_strPROCESSING_DATE_TIME = dr["processing_date_time"].ToString();
                if (!string.IsNullOrEmpty(objOrder.m_strORDER_STATUS))
                {
                    objOrder.m_intOrderStatus = Convert.ToInt32(objOrder.m_strORDER_STATUS);
                }
                lstOrder.Add(objOrder);
            }
            return lstOrder.ToArray();
        }
    }
}
