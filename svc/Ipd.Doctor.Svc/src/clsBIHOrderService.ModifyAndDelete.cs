using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱录入的 修改(保存修改的医嘱)、删除(删除前按ID重读医嘱)、停所有医嘱、恢复停止、费用合计、修改领量与设置开单医生
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 新开、提交、退回(0, 1, 7)的医嘱可修改与删除
        /// </summary>
        private const string c_strChangeableStatus = " and status_int in (0, 1, 7)";

        /// <summary>
        /// 按医嘱ID读医嘱(列同医嘱板)
        /// </summary>
        [AutoComplete]
        public long m_lngGetArrOrderByOrderID(IPrincipal p_objPrincipal, ArrayList m_arrORDERID_CHR, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            arrOrder = new clsBIHOrder[0];
            if (m_arrORDERID_CHR == null || m_arrORDERID_CHR.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(m_arrORDERID_CHR.ToArray());
            return clsIpdOrderSql.s_lngQueryOrders(@"
 where a.hjalririaid_chr = ?
   and a.orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(m_arrORDERID_CHR.Count) + ")", out arrOrder, lstValue.ToArray());
        }

        /// <summary>
        /// 删除医嘱及其计费项目: 只删新开、提交、退回的; 一条也未删时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteOrder(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string p_strHjalririaID)
        {
            if (p_strDeleteOrderIDArr == null || p_strDeleteOrderIDArr.Length == 0)
            {
                return -1;
            }
            string strIn = " in (" + clsIpdDoctorQuery.s_strMarks(p_strDeleteOrderIDArr.Length) + ")";
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_strDeleteOrderIDArr);
            long lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_bih_orderchargedept
 where hjalririaid_chr = ?
   and orderid_chr" + strIn + @"
   and orderid_chr in (select orderid_chr from t_opr_bih_order where 1 = 1" + c_strChangeableStatus + ")", lstValue.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute(@"delete from t_opr_bih_order
 where hjalririaid_chr = ?
   and orderid_chr" + strIn + c_strChangeableStatus, out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected == 0 ? -1 : lngRes;
        }

        /// <summary>
        /// 同 m_lngDeleteOrder(连续医嘱与删除人不另记)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteOrder(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string[] p_strDeleteContinueIDArr, string p_strEmpID, string p_strHjalririaID)
        {
            return m_lngDeleteOrder(p_objPrincipal, p_strDeleteOrderIDArr, p_strHjalririaID);
        }

        /// <summary>
        /// 保存修改的医嘱: 医嘱内容(新增时的各列)按医嘱ID改写, 其主计费项目的数量、剂量与执行科室随之改; 医嘱已不是新开、提交、退回时返回 -10
        /// </summary>
        [AutoComplete]
        public long m_lngModifyOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            return m_lngModifyOrder(p_objPrincipal, objOrder, null, p_enmHjalriria, objPatient, p_strHjalririaID);
        }

        /// <summary>
        /// 保存修改的医嘱及与之一同改的关联医嘱(arrOrder), 同上
        /// </summary>
        [AutoComplete]
        public long m_lngModifyOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, clsBIHOrder[] arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID)
        {
            if (objOrder == null || string.IsNullOrEmpty(objOrder.m_strOrderID))
            {
                return -1;
            }
            List<clsBIHOrder> lstOrder = new List<clsBIHOrder> { objOrder };
            if (arrOrder != null)
            {
                foreach (clsBIHOrder objChanged in arrOrder)
                {
                    if (objChanged != null && objChanged.m_strOrderID != objOrder.m_strOrderID)
                    {
                        lstOrder.Add(objChanged);
                    }
                }
            }
            long lngRes = 1;
            foreach (clsBIHOrder o in lstOrder)
            {
                long lngAffected;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set orderdicid_chr = ?, ordercateid_chr = ?, executetype_int = ?, name_vchr = ?, spec_vchr = ?, execfreqid_chr = ?, execfreqname_chr = ?,
       freqtime_int = ?, freqdays_int = ?, exectime_vchr = ?, dosage_dec = ?, dosageunit_chr = ?, use_dec = ?, useunit_chr = ?, get_dec = ?,
       getunit_chr = ?, dosetypeid_chr = ?, dosetypename_chr = ?, startdate_dat = nvl(?, startdate_dat), execdeptid_chr = ?, entrust_vchr = ?,
       remark_vchr = ?, outgetmeddays_int = ?, ratetype_int = ?, isneedfeel_int = ?, sampleid_vchr = ?, partid_vchr = ?, dosage_rate_dec = ?
 where orderid_chr = ?
   and hjalririaid_chr = ?" + c_strChangeableStatus, out lngAffected,
                    o.m_strOrderDicID, o.m_strOrderDicCateID, o.m_intExecuteType, o.m_strName, o.m_strSpec, o.m_strExecFreqID, o.m_strExecFreqName,
                    o.m_intFreqTime, o.m_intFreqDays, o.m_strEXECTIME_VCHR, o.m_dmlDosage, o.m_strDosageUnit, o.m_dmlUse, o.m_strUseunit, o.m_dmlGet,
                    o.m_strGetunit, o.m_strDosetypeID, o.m_strDosetypeName, o.m_dtStartDate == clsBIHOrder.m_dtNullDate ? (object)null : o.m_dtStartDate,
                    o.m_strExecDeptID, o.m_strEntrust, o.m_strREMARK_VCHR, o.m_intOUTGETMEDDAYS_INT, o.m_intRateType, o.m_intISNEEDFEEL,
                    o.m_strSAMPLEID_VCHR, o.m_strPARTID_VCHR, o.m_dmlDosageRate, o.m_strOrderID, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                if (lngAffected == 0)
                {
                    return -10;
                }
                // 主计费项目按改后的医嘱重排: 删去原行, 按医嘱字典再插
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ? and flag_int = 0 and hjalririaid_chr = ?", o.m_strOrderID, p_strHjalririaID);
                if (lngRes > 0 && !string.IsNullOrEmpty(o.m_strOrderDicID))
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(clsIpdOrderSql.c_strChargeDeptInsert, clsIpdOrderSql.s_objChargeDeptValues(o, p_strHjalririaID));
                }
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 停所有医嘱: 病人已提交、审核或执行中(1, 5, 2)的长期医嘱置为停止(3), 记停止人与停止时间, 现时结束; 一条也未停止时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngStopAllOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            return m_lngStopAllOrderByRegID(p_objPrincipal, p_strRegisterID, null, p_strHandlersID, p_strHandlers, p_DicDef, p_strHjalririaID);
        }

        /// <summary>
        /// 同上, m_gdicOrderDefTime 中有的医嘱按所给时间结束
        /// </summary>
        [AutoComplete]
        public long m_lngStopAllOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, Dictionary<string, DateTime> m_gdicOrderDefTime, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            DataTable dtbOrder;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr
  from t_opr_bih_order
 where registerid_chr = ?
   and hjalririaid_chr = ?
   and executetype_int = 1
   and status_int in (1, 2, 5)", out dtbOrder, p_strRegisterID, p_strHjalririaID);
            if (lngRes <= 0 || dtbOrder.Rows.Count == 0)
            {
                return -1;
            }
            foreach (DataRow dr in dtbOrder.Rows)
            {
                string strOrderID = dr["orderid_chr"].ToString();
                DateTime dtmFinish = m_gdicOrderDefTime != null && m_gdicOrderDefTime.ContainsKey(strOrderID) ? m_gdicOrderDefTime[strOrderID] : DateTime.Now;
                lngRes = m_lngStopOrderByDefTime(p_objPrincipal, new[] { strOrderID }, p_strHandlersID, p_strHandlers, p_DicDef, dtmFinish, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 恢复停止: 医生停止而护士未审核的(3)医嘱回到停止前的状态(执行过的 2, 护士审核过的 5, 否则 1), 去掉停止人、停止时间与结束时间;
        /// 一条也未恢复时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngRecoverStopedOrder(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, string p_strHjalririaID)
        {
            if (p_strOrderIDArr == null || p_strOrderIDArr.Length == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_strOrderIDArr);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = case when executedate_dat is not null then 2 when assessorforexec_dat is not null then 5 else 1 end,
       stoperid_chr = null, stoper_chr = null, stopdate_dat = null, finishdate_dat = null
 where hjalririaid_chr = ?
   and status_int = 3
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_strOrderIDArr.Length) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 费用合计: 病人新开(0)医嘱的计费项目金额(数量 x 单价)之和
        /// </summary>
        [AutoComplete]
        public long m_lngMoneyCountNewOrder(IPrincipal p_objPrincipal, string p_strRegisterID, out decimal m_decMoneySum, string p_strHjalririaID)
        {
            m_decMoneySum = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(sum(c.amount_dec * c.unitprice_dec), 0) as moneysum
  from t_opr_bih_orderchargedept c
  join t_opr_bih_order o on o.orderid_chr = c.orderid_chr and o.hjalririaid_chr = c.hjalririaid_chr
 where o.registerid_chr = ?
   and o.hjalririaid_chr = ?
   and o.status_int = 0", out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                m_decMoneySum = Convert.ToDecimal(dtbResult.Rows[0]["moneysum"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改领量: 医嘱的领量改为 limitnum, 其主计费项目的数量随之改
        /// </summary>
        [AutoComplete]
        public long m_lngModifiesthenumber(string orderid_chr, string limitnum, string hjalririaid_chr)
        {
            decimal decGet;
            if (!decimal.TryParse(limitnum, out decGet))
            {
                return -1;
            }
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set get_dec = ? where orderid_chr = ? and hjalririaid_chr = ?", decGet, orderid_chr, hjalririaid_chr);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_orderchargedept set amount_dec = ? where orderid_chr = ? and flag_int = 0 and hjalririaid_chr = ?", decGet, orderid_chr, hjalririaid_chr);
        }

        /// <summary>
        /// 设置开单医生: 病人所给方号的新开、提交(0, 1)医嘱的开嘱者改为所选医生; 一条也未改时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrderCreator(IPrincipal p_objPrincipal, string p_strRegister, string p_strCreatorID, string p_strCreator, List<string> p_lstRecipenNo, string p_strHjalririaID)
        {
            if (p_lstRecipenNo == null || p_lstRecipenNo.Count == 0)
            {
                return -1;
            }
            List<object> lstValue = new List<object> { p_strCreatorID, p_strCreator, p_strRegister, p_strHjalririaID };
            foreach (string strRecipeNo in p_lstRecipenNo)
            {
                lstValue.Add(Convert.ToInt32(strRecipeNo));
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set creatorid_chr = ?, creator_chr = ?
 where registerid_chr = ?
   and hjalririaid_chr = ?
   and status_int in (0, 1)
   and recipeno_int in (" + clsIpdDoctorQuery.s_strMarks(p_lstRecipenNo.Count) + ")", out lngAffected, lstValue.ToArray());
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }
    }

    /// <summary>
    /// 住院医嘱服务(无事务): 设置开单医生时查找医生
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        /// <summary>
        /// 在职且有处方权的职员中工号、拼音码以查找串开头或姓名含查找串的(查找串为空时全部), 按工号
        /// </summary>
        [AutoComplete]
        public long m_lngFindDoctor(IPrincipal p_objPrincipal, string strCode, out clsBIHDoctor[] arrDoctor, string p_strHjalririaID)
        {
            arrDoctor = new clsBIHDoctor[0];
            string strFind = (strCode ?? string.Empty).Trim();
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strCondition = "";
            if (strFind != "")
            {
                strCondition = " and (empno_chr like ? || '%' or upper(pycode_chr) like upper(?) || '%' or lastname_vchr like '%' || ? || '%')";
                lstValue.AddRange(new object[] { strFind, strFind, strFind });
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, lastname_vchr
  from t_bse_employee
 where hjalririaid_chr = ?
   and status_int = 1
   and hasprescriptionright_chr = '1'" + strCondition + @"
 order by empno_chr", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                arrDoctor = new clsBIHDoctor[dtbResult.Rows.Count];
                for (int i = 0; i < arrDoctor.Length; i++)
                {
                    arrDoctor[i] = new clsBIHDoctor();
                    arrDoctor[i].m_strDoctorID = dtbResult.Rows[i]["empid_chr"].ToString().Trim();
                    arrDoctor[i].m_strDoctorNo = dtbResult.Rows[i]["empno_chr"].ToString().Trim();
                    arrDoctor[i].m_strDoctorName = dtbResult.Rows[i]["lastname_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }
    }
}
