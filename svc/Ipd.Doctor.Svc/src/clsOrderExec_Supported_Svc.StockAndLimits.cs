using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱录入的支持查询: 药房库存(交 265 clsSvc_QueryStoreage)、系统设置、医保限制、临床路径分类、病人状态
    /// </summary>
    public partial class clsOrderExec_Supported_Svc
    {
        #region 药房库存
        /// <summary>
        /// 各药房(键)中各药品(值)的库存: 交 265 clsSvc_QueryStoreage
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(IPrincipal p_objPrincipal, Dictionary<string, List<string>> m_gDicStoreMedList, out DataTable m_dtStoreMedResult)
        {
            return new clsSvc_QueryStoreage().m_lngGetMedStoreByDoctorWorkStationWithArr(m_gDicStoreMedList, out m_dtStoreMedResult, s_strHjalririaOfStores(m_gDicStoreMedList.Keys));
        }

        /// <summary>
        /// 同上, 按 药房ID + 药品ID 给出库存
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(IPrincipal p_objPrincipal, Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            return m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(p_objPrincipal, m_gDicStoreMedList, out m_gDicStoreMedResult, s_strHjalririaOfStores(m_gDicStoreMedList.Keys));
        }

        /// <summary>
        /// 同上, 药品以 clsBIHOrderStore 给出
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStationWithArr(IPrincipal p_objPrincipal, Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult)
        {
            return new clsSvc_QueryStoreage().m_lngGetMedStoreByDoctorWorkStationWithArr(m_gDicStoreMedList, out m_gDicStoreMedResult, s_strHjalririaOfStores(m_gDicStoreMedList.Keys));
        }

        /// <summary>
        /// 多厂家药品的库存: 交 265 clsSvc_QueryStoreage
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(IPrincipal p_objPrincipal, Dictionary<string, List<string>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID)
        {
            return new clsSvc_QueryStoreage().m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(m_gDicStoreMedList, out m_gDicStoreMedResult, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, 药品以 clsBIHOrderStore 给出
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(IPrincipal p_objPrincipal, Dictionary<string, List<clsBIHOrderStore>> m_gDicStoreMedList, out Dictionary<string, clsBIHOrderStore> m_gDicStoreMedResult, string p_strHjalririaID)
        {
            return new clsSvc_QueryStoreage().m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(m_gDicStoreMedList, out m_gDicStoreMedResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药房所属的医院(t_bse_medstore); 未给院号的重载用它
        /// </summary>
        private static string s_strHjalririaOfStores(IEnumerable<string> p_strStoreIDs)
        {
            foreach (string strStoreID in p_strStoreIDs)
            {
                DataTable dtbResult;
                if (clsParameterSqlTool.s_lngQuery("select hjalririaid_chr from t_bse_medstore where medstoreid_chr = ?", out dtbResult, strStoreID) > 0 && dtbResult.Rows.Count > 0)
                {
                    return dtbResult.Rows[0][0].ToString().Trim();
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// 系统设置(t_sys_setting)中所列设置号的状态: setid_chr, setstatus_int
        /// </summary>
        [AutoComplete]
        public long GetTheHisControl(IPrincipal p_objPrincipal, List<string> m_glstControl, out DataTable dtbResult, string p_strHjalririaID)
        {
            dtbResult = new DataTable();
            if (m_glstControl == null || m_glstControl.Count == 0) return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(m_glstControl.ToArray());
            return clsParameterSqlTool.s_lngQuery("select setid_chr, setstatus_int from t_sys_setting where hjalririaid_chr = ? and setid_chr in ("
                + clsIpdDoctorQuery.s_strMarks(m_glstControl.Count) + ")", out dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 有医保限制说明(t_bse_chargeitem.yblimitdesc_vchr)的收费项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemYBLimit(IPrincipal p_objPrincipal, List<string> p_lstChargeItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            if (p_lstChargeItemID == null || p_lstChargeItemID.Count == 0) return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_lstChargeItemID.ToArray());
            return clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemname_vchr, yblimitdesc_vchr
  from t_bse_chargeitem
 where hjalririaid_chr = ?
   and yblimitdesc_vchr is not null
   and itemid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_lstChargeItemID.Count) + ")", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 医嘱字典项目的收费项目中有医保限制说明的
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemYBLimitByOrderdicID(IPrincipal p_objPrincipal, string p_lstOrderdicID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ci.itemid_chr, ci.itemname_vchr, ci.yblimitdesc_vchr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?
   and ci.yblimitdesc_vchr is not null", out p_dtResult, p_lstOrderdicID, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱所属的临床路径医嘱分类(路径阶段生成的医嘱 t_opr_cp_nodeordergene -> 路径医嘱 t_cp_order -> 分类 t_cp_orderclass); 非路径医嘱为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCPClassName(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strCPClassName, string p_strHjalririaID)
        {
            p_strCPClassName = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.classname_chr
  from t_opr_cp_nodeordergene g
  join t_opr_bih_order b on b.orderid_chr = g.orderid_chr
  join t_cp_order t on t.cpid_vchr = g.cpid_vchr and t.ordernodeno_int = g.cpnodeno_int and t.orderdicid_chr = b.orderdicid_chr and t.hjalririaid_chr = g.hjalririaid_chr
  join t_cp_orderclass c on c.cnid_chr = t.cnid_chr and c.hjalririaid_chr = t.hjalririaid_chr
 where g.orderid_chr = ?
   and g.hjalririaid_chr = ?", out dtbResult, p_strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) p_strCPClassName = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "classname_chr");
            return lngRes;
        }

        /// <summary>
        /// 各住院登记的住院状态(t_opr_bih_register.pstatus_int): 登记号 -> 状态
        /// </summary>
        [AutoComplete]
        public long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult, string p_strHjalririaID)
        {
            p_glstResult = new Dictionary<string, string>();
            if (p_glsRegisterID == null || p_glsRegisterID.Count == 0) return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_glsRegisterID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select registerid_chr, pstatus_int from t_opr_bih_register where hjalririaid_chr = ? and registerid_chr in ("
                + clsIpdDoctorQuery.s_strMarks(p_glsRegisterID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_glstResult[clsIpdDoctorQuery.s_str(dr, "registerid_chr")] = clsIpdDoctorQuery.s_str(dr, "pstatus_int");
                }
            }
            return lngRes;
        }
    }
}
