using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱作废(医嘱录入的 作废 -> clsBIHOrderInputDomain.m_mthBlankOutCurrentOrder)
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 作废医嘱: 新开、提交、执行、停止、审核、退回(0, 1, 2, 3, 5, 6, 7)的置为作废(-1), 记作废人与作废时间; 其未摆的摆药明细(isput_int 0)
        /// 不再摆(status_int -1, 所占批次还回可用库存), 未结的费用(status_int 1, pstatus_int 0/1)作废(status_int 0), 药已摆出的医嘱除外(其费用留待退药退费). 一条也未作废时返回 -1.
        /// 检验、检查申请单的撤回(p_glstLisInter, p_glstPacsInter)不在此做: 本系统不连外部检验、检查系统
        /// </summary>
        [AutoComplete]
        public long m_lngBlankOutOrder(IPrincipal p_objPrincipal, string[] p_strBlankOutOrderIDArr, string DELETERID_CHR, string DELETERNAME_VCHR, List<string> m_glsMedOrderID, List<string> p_glstLisInter, List<string> p_glstPacsInter, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            return s_lngBlankOut(p_strBlankOutOrderIDArr, DELETERID_CHR, DELETERNAME_VCHR, p_strHjalririaID);
        }

        internal static long s_lngBlankOut(string[] p_strOrderIDArr, string p_strDeleterID, string p_strDeleterName, string p_strHjalririaID)
        {
            if (p_strOrderIDArr == null || p_strOrderIDArr.Length == 0)
            {
                return -1;
            }
            string strIn = " in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDArr.Length) + ")";
            List<object> lstValue = new List<object> { p_strDeleterID, p_strDeleterName, p_strHjalririaID };
            lstValue.AddRange(p_strOrderIDArr);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = -1, deleterid_chr = ?, deletername_vchr = ?, deletedate_dat = sysdate
 where hjalririaid_chr = ?
   and status_int in (0, 1, 2, 3, 5, 6, 7)
   and orderid_chr" + strIn, out lngAffected, lstValue.ToArray());
            if (lngRes <= 0 || lngAffected <= 0)
            {
                return -1;
            }
            List<object> lstOrder = new List<object> { p_strHjalririaID };
            lstOrder.AddRange(p_strOrderIDArr);
            lngRes = s_lngReturnBookedStorage(strIn, lstOrder.ToArray(), p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set status_int = -1
 where hjalririaid_chr = ?
   and nvl(isput_int, 0) = 0
   and orderid_chr" + strIn, lstOrder.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_patientcharge
   set status_int = 0
 where hjalririaid_chr = ?
   and status_int = 1
   and nvl(pstatus_int, 0) in (0, 1)
   and not exists (select 1 from t_bih_opr_putmeddetail d
                    where d.orderid_chr = t_opr_bih_patientcharge.orderid_chr and d.hjalririaid_chr = t_opr_bih_patientcharge.hjalririaid_chr and d.isput_int = 1)
   and orderid_chr" + strIn, lstOrder.ToArray());
        }

        /// <summary>
        /// 作废医嘱未摆的摆药明细所占的药房批次(执行时记入 seriesid_vchr / ipavailablegross_vchr)还回可用库存(265 clsSVC_UpdateStorage)
        /// </summary>
        private static long s_lngReturnBookedStorage(string p_strIn, object[] p_objValues, string p_strHjalririaID)
        {
            DataTable dtbLine;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select putmeddetailid_chr, seriesid_vchr, ipavailablegross_vchr
  from t_bih_opr_putmeddetail
 where hjalririaid_chr = ?
   and nvl(isput_int, 0) = 0
   and nvl(status_int, 0) <> -1
   and seriesid_vchr is not null
   and orderid_chr" + p_strIn, out dtbLine, p_objValues);
            if (lngRes <= 0 || dtbLine.Rows.Count == 0)
            {
                return lngRes;
            }
            List<clsDS_UpdateStorageInf_VO> lstReturn = new List<clsDS_UpdateStorageInf_VO>();
            foreach (DataRow dr in dtbLine.Rows)
            {
                string[] arrSeries = dr["seriesid_vchr"].ToString().Split('*');
                string[] arrGross = dr["ipavailablegross_vchr"].ToString().Split('*');
                for (int i = 0; i < arrSeries.Length && i < arrGross.Length; i++)
                {
                    clsDS_UpdateStorageInf_VO objReturn = new clsDS_UpdateStorageInf_VO();
                    objReturn.m_lngSERIESID_INT = Convert.ToInt64(arrSeries[i]);
                    objReturn.m_dblIPREALGROSS_INT = Convert.ToDouble(arrGross[i], System.Globalization.CultureInfo.InvariantCulture);
                    objReturn.m_strRelateRecipeId = dr["putmeddetailid_chr"].ToString();
                    objReturn.m_strOPSOURCEFLAG_VCHR = "归还可用库存-医嘱作废";
                    lstReturn.Add(objReturn);
                }
            }
            string strMsg;
            return new clsSVC_UpdateStorage().m_lngAddAvailableStorageByZY(lstReturn.ToArray(), out strMsg, p_strHjalririaID) > 0 ? 1 : -1;
        }
    }

    /// <summary>
    /// 住院医嘱服务(无事务): 医嘱作废时的子医嘱与附加医嘱
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        /// <summary>
        /// 以 p_strParentID 为父医嘱的其他医嘱(同方的子医嘱); 按方号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByParentID(IPrincipal p_objPrincipal, string p_strParentID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID)
        {
            return clsIpdOrderSql.s_lngQueryOrders(@"
 where a.parentid_chr = ?
   and a.orderid_chr <> a.parentid_chr
   and a.hjalririaid_chr = ?
 order by a.recipeno_int, a.orderid_chr", out p_objResultArr, p_strParentID, p_strHjalririaID);
        }

        /// <summary>
        /// 作废一条医嘱; p_blnInfectSon 时连同其子医嘱(parentid_chr 为它的). 同 clsBIHOrderService.m_lngBlankOutOrder
        /// </summary>
        [AutoComplete]
        public long m_lngBlankOutOrder(IPrincipal p_objPrincipal, string p_strBlankOutOrderID, bool p_blnInfectSon, string DELETERID_CHR, string DELETERNAME_VCHR, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            List<string> lstID = new List<string> { p_strBlankOutOrderID };
            if (p_blnInfectSon)
            {
                clsBIHOrder[] objSonArr;
                long lngRes = m_lngGetOrderByParentID(p_objPrincipal, p_strBlankOutOrderID, out objSonArr, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                foreach (clsBIHOrder objSon in objSonArr)
                {
                    lstID.Add(objSon.m_strOrderID);
                }
            }
            return clsBIHOrderService.s_lngBlankOut(lstID.ToArray(), DELETERID_CHR, DELETERNAME_VCHR, p_strHjalririaID);
        }

        /// <summary>
        /// 作废前的费用检查(医嘱录入右键 作废): 每条医嘱一行, m_intExeTimes 有效执行次数, m_dclSumAmount 有效费用(status_int 1)的数量,
        /// m_intPstatus 有有效费用时 1, m_intStatus 0 表示这些费用都未结(作废时一并作废), 有已结的费用或已摆的药时 2(须先退费退药),
        /// m_intIsPut 有已摆的药时 1. 本系统无退药单, m_intReturn 总是 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCharge(IPrincipal p_objPrincipal, System.Collections.ArrayList p_strOrderID, out List<clsBlankOrderMed_VO> p_glsMedVOArr, string p_strHjalririaID)
        {
            p_glsMedVOArr = new List<clsBlankOrderMed_VO>();
            if (p_strOrderID == null || p_strOrderID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            foreach (object objID in p_strOrderID)
            {
                lstValue.Add(objID == null ? "" : objID.ToString());
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.orderid_chr, a.name_vchr, a.executetype_int, a.ordercateid_chr,
       (select count(*) from t_opr_bih_orderexecute e
         where e.orderid_chr = a.orderid_chr and e.hjalririaid_chr = a.hjalririaid_chr and nvl(e.status_int, 1) = 1) as exetimes,
       (select nvl(sum(c.amount_dec), 0) from t_opr_bih_patientcharge c
         where c.orderid_chr = a.orderid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int = 1) as sumamount,
       (select count(*) from t_opr_bih_patientcharge c
         where c.orderid_chr = a.orderid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int = 1
           and nvl(c.pstatus_int, 0) not in (0, 1)) as settled,
       (select count(*) from t_bih_opr_putmeddetail d
         where d.orderid_chr = a.orderid_chr and d.hjalririaid_chr = a.hjalririaid_chr and d.isput_int = 1) as put
  from t_opr_bih_order a
 where a.hjalririaid_chr = ?
   and a.orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsBlankOrderMed_VO objVO = new clsBlankOrderMed_VO();
                    objVO.m_strOrderID = clsIpdDoctorQuery.s_str(dr, "orderid_chr");
                    objVO.m_strName = clsIpdDoctorQuery.s_str(dr, "name_vchr");
                    objVO.m_strOrderCateID = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
                    objVO.m_intExecuteType = Convert.ToInt32(dr["executetype_int"] == DBNull.Value ? 0 : dr["executetype_int"]);
                    objVO.m_intExeTimes = Convert.ToInt32(dr["exetimes"]);
                    objVO.m_dclSumAmount = Convert.ToDecimal(dr["sumamount"]);
                    objVO.m_intPstatus = objVO.m_dclSumAmount > 0 ? 1 : 0;
                    objVO.m_intIsPut = Convert.ToInt32(dr["put"]) > 0 ? 1 : 0;
                    objVO.m_intStatus = Convert.ToInt32(dr["settled"]) > 0 || objVO.m_intIsPut == 1 ? 2 : 0;
                    p_glsMedVOArr.Add(objVO);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱有无附加医嘱: 本系统的医嘱录入不开附加医嘱(t_opr_bih_order 无附加关系列), 总是 false
        /// </summary>
        [AutoComplete]
        public long m_lngExistAttchOrder(IPrincipal p_objPrincipal, string p_strOrderID, out bool p_blnExist, string p_strHjalririaID)
        {
            p_blnExist = false;
            return 1;
        }
    }
}
