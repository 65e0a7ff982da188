using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;
using System.Runtime.CompilerServices;

// 病区护理报表(svc/Ipd.Nurse.Rpt.Svc)按同样的条件找病区
[assembly: InternalsVisibleTo("Ipd.Nurse.Rpt.Svc")]

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 病区医嘱(核对、执行共用): 病区在床病人的医嘱(医嘱列同医嘱录入, 另加病人姓名、性别, 病人所在病区与床位; 医嘱的当前病区是经管科室)
    /// 及其计费项目(t_opr_bih_orderchargedept)
    /// </summary>
    internal static class clsIpdWardOrderSql
    {
        /// <summary>
        /// 病区(当前病区)在院病人的医嘱; 条件由调用者接在后面, 第一、二个参数为病区和医院
        /// </summary>
        private const string c_strWardOrderSelect = @"
  join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed wb on wb.bedid_chr = r.bedid_chr and wb.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_bih_ordercate oc on oc.ordercateid_chr = a.ordercateid_chr and oc.hjalririaid_chr = a.hjalririaid_chr
 where r.areaid_chr = ?
   and a.hjalririaid_chr = ?
   and r.status_int = 1
   and r.pstatus_int in (0, 1, 2, 4)";

        /// <summary>
        /// 病区医嘱: p_strCondition 接在病区条件之后, 其参数跟在病区、医院之后; 按床号、方号排列
        /// </summary>
        internal static long s_lngGetWardOrders(string p_strAreaID, string p_strHjalririaID, string p_strCondition, out List<clsBIHCanExecOrder> p_lstOrder, params object[] p_objValues)
        {
            p_lstOrder = new List<clsBIHCanExecOrder>();
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.AddRange(p_objValues);
            string strSQL = clsIpdOrderSql.c_strOrderSelect.Replace("  from t_opr_bih_order a",
                ", p.lastname_vchr, p.sex_chr, oc.name_chr as ordercatename, nvl(a.attachtimes_int, 0) as attachtimes_int,"
                + " r.areaid_chr as wardid_chr, r.bedid_chr as wardbedid_chr, wb.code_chr as wardbedname\n  from t_opr_bih_order a")
                + c_strWardOrderSelect + p_strCondition + " order by wb.code_chr, a.registerid_chr, a.recipeno_int, a.orderid_chr";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsBIHCanExecOrder objOrder = new clsBIHCanExecOrder();
                    clsIpdOrderSql.s_mthFillOrder(dr, objOrder);
                    objOrder.m_strPatientName = dr["lastname_vchr"].ToString().Trim();
                    objOrder.m_strPatientSex = dr["sex_chr"].ToString().Trim();
                    objOrder.m_strOrderDicCateName = dr["ordercatename"].ToString().Trim();
                    objOrder.m_strAREAID_CHR = clsIpdDoctorQuery.s_str(dr, "wardid_chr");
                    objOrder.m_strBedID = clsIpdDoctorQuery.s_str(dr, "wardbedid_chr");
                    objOrder.m_strBedName = clsIpdDoctorQuery.s_str(dr, "wardbedname");
                    objOrder.m_strExeTime = objOrder.m_strEXECTIME_VCHR;
                    objOrder.m_intATTACHTIMES_INT = Convert.ToInt32(dr["attachtimes_int"]);
                    p_lstOrder.Add(objOrder);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的计费项目, 以医嘱ID为键; 每项带收费项目的医保分类与规格, 及医嘱字典里该项的确认生效标志(t_aid_bih_orderdic_charge.inureflag_int: 执行时费用待护士确认收费)
        /// </summary>
        internal static long s_lngGetOrderCharges(List<clsBIHCanExecOrder> p_lstOrder, string p_strHjalririaID, out Dictionary<string, List<clsChargeForDisplay>> p_dicCharge)
        {
            p_dicCharge = new Dictionary<string, List<clsChargeForDisplay>>();
            if (p_lstOrder == null || p_lstOrder.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            foreach (clsBIHCanExecOrder objOrder in p_lstOrder)
            {
                lstValue.Add(objOrder.m_strOrderID);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.seq_int, c.orderid_chr, c.orderdicid_chr, c.chargeitemid_chr, c.chargeitemname_chr, c.spec_vchr,
       c.unit_vchr, c.amount_dec, c.unitprice_dec, c.clacarea_chr, c.createarea_chr, c.creatorid_chr, c.flag_int, c.poflag_int,
       c.itemsrcid_vchr, c.itemsrctype_int, c.dosage_dec, c.dosageunit_chr, c.singleamount_dec, c.itemipinvtype_chr, c.ipchargeflg_int,
       ci.itemcode_vchr, ca.deptname_vchr as clacareaname,
       nvl((select max(m.inureflag_int) from t_aid_bih_orderdic_charge m
             where m.orderdicid_chr = c.orderdicid_chr and m.itemid_chr = c.chargeitemid_chr and m.hjalririaid_chr = c.hjalririaid_chr
               and nvl(m.deleted_int, 0) = 0), 0) as inureflag_int
  from t_opr_bih_orderchargedept c
  left join t_bse_chargeitem ci on ci.itemid_chr = c.chargeitemid_chr and ci.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc ca on ca.deptid_chr = c.clacarea_chr and ca.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ?
   and c.orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_lstOrder.Count) + @")
 order by c.orderid_chr, c.flag_int, c.seq_int", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsORDERCHARGEDEPT_VO objDept = new clsORDERCHARGEDEPT_VO();
                    objDept.m_strSeq_int = clsIpdDoctorQuery.s_str(dr, "seq_int");
                    objDept.m_strOrderid_chr = clsIpdDoctorQuery.s_str(dr, "orderid_chr");
                    objDept.m_strOrderdicid_chr = clsIpdDoctorQuery.s_str(dr, "orderdicid_chr");
                    objDept.m_strChargeitemid_chr = clsIpdDoctorQuery.s_str(dr, "chargeitemid_chr");
                    objDept.m_strChargeitemname_chr = clsIpdDoctorQuery.s_str(dr, "chargeitemname_chr");
                    objDept.m_strSpec_vchr = clsIpdDoctorQuery.s_str(dr, "spec_vchr");
                    objDept.m_strUnit_vchr = clsIpdDoctorQuery.s_str(dr, "unit_vchr");
                    objDept.m_decAmount_dec = clsIpdDoctorQuery.s_dml(dr, "amount_dec");
                    objDept.m_decUnitprice_dec = clsIpdDoctorQuery.s_dml(dr, "unitprice_dec");
                    objDept.m_strClacarea_chr = clsIpdDoctorQuery.s_str(dr, "clacarea_chr");
                    objDept.m_strCreatearea_chr = clsIpdDoctorQuery.s_str(dr, "createarea_chr");
                    objDept.m_strCreatorid_chr = clsIpdDoctorQuery.s_str(dr, "creatorid_chr");
                    objDept.m_intFLAG_INT = clsIpdDoctorQuery.s_intGet(dr["flag_int"]);
                    objDept.m_intPOFLAG_INT = clsIpdDoctorQuery.s_intGet(dr["poflag_int"]);
                    objDept.m_strITEMSRCID_VCHR = clsIpdDoctorQuery.s_str(dr, "itemsrcid_vchr");
                    objDept.m_intITEMSRCTYPE_INT = clsIpdDoctorQuery.s_intGet(dr["itemsrctype_int"]);
                    objDept.m_decDOSAGE_DEC = clsIpdDoctorQuery.s_dml(dr, "dosage_dec");
                    objDept.m_strDOSAGEUNIT_CHR = clsIpdDoctorQuery.s_str(dr, "dosageunit_chr");
                    objDept.m_decSINGLEAMOUNT_DEC = clsIpdDoctorQuery.s_dml(dr, "singleamount_dec");
                    objDept.m_strItemIpInvType_Chr = clsIpdDoctorQuery.s_str(dr, "itemipinvtype_chr");
                    objDept.m_intChargeflg = clsIpdDoctorQuery.s_intGet(dr["ipchargeflg_int"]);
                    objDept.m_intInureflag = clsIpdDoctorQuery.s_intGet(dr["inureflag_int"]);

                    clsChargeForDisplay objCharge = new clsChargeForDisplay();
                    objCharge.strOrderID = objDept.m_strOrderid_chr;
                    objCharge.m_strSeq_int = objDept.m_strSeq_int;
                    objCharge.m_strChargeID = objDept.m_strChargeitemid_chr;
                    objCharge.m_strITEMCODE_VCHR = clsIpdDoctorQuery.s_str(dr, "itemcode_vchr");
                    objCharge.m_strName = objDept.m_strChargeitemname_chr;
                    objCharge.m_dblPrice = (double)objDept.m_decUnitprice_dec;
                    objCharge.m_dblDrawAmount = (double)objDept.m_decAmount_dec;
                    objCharge.m_dblMoney = (double)(objDept.m_decUnitprice_dec * objDept.m_decAmount_dec);
                    objCharge.m_intType = objDept.m_intFLAG_INT;
                    objCharge.m_intITEMSRCTYPE_INT = objDept.m_intITEMSRCTYPE_INT;
                    objCharge.m_strClacarea_chr = objDept.m_strClacarea_chr;
                    objCharge.m_strClacareaName_chr = clsIpdDoctorQuery.s_str(dr, "clacareaname");
                    objCharge.m_strSPEC_VCHR = objDept.m_strSpec_vchr;
                    objCharge.m_strUNIT_VCHR = objDept.m_strUnit_vchr;
                    objCharge.m_objORDERCHARGEDEPT_VO = objDept;
                    if (!p_dicCharge.ContainsKey(objCharge.strOrderID))
                    {
                        p_dicCharge.Add(objCharge.strOrderID, new List<clsChargeForDisplay>());
                    }
                    p_dicCharge[objCharge.strOrderID].Add(objCharge);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 在用的病区(attributeid '0000003'): 编码、拼音码以查找串开头或名称含查找串的; 查找串为空时全部
        /// </summary>
        internal static long s_lngFindArea(string p_strCode, out clsBIHArea[] p_arrArea, string p_strHjalririaID)
        {
            p_arrArea = new clsBIHArea[0];
            string strFind = p_strCode == null ? "" : p_strCode.Trim().ToUpper();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, deptname_vchr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and attributeid = '0000003'
   and nvl(status_int, 1) = 1
   and (? = '' or upper(code_vchr) like ? || '%' or upper(pycode_chr) like ? || '%' or deptname_vchr like '%' || ? || '%')
 order by code_vchr, deptid_chr", out dtbResult, p_strHjalririaID, strFind, strFind, strFind, strFind);
            if (lngRes > 0)
            {
                p_arrArea = new clsBIHArea[dtbResult.Rows.Count];
                for (int i = 0; i < p_arrArea.Length; i++)
                {
                    p_arrArea[i] = new clsBIHArea();
                    p_arrArea[i].m_strAreaID = dtbResult.Rows[i]["deptid_chr"].ToString().Trim();
                    p_arrArea[i].code = dtbResult.Rows[i]["code_vchr"].ToString().Trim();
                    p_arrArea[i].m_strAreaName = dtbResult.Rows[i]["deptname_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }

    }
}
