using System;
using System.Data;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱(t_opr_bih_order)的读取和新增: 本中间层各类共用的 SQL 与 行 -> clsBIHOrder
    /// </summary>
    internal static class clsIpdOrderSql
    {
        /// <summary>
        /// 医嘱查询(别名 a), 带病区、床号、执行科室名称
        /// </summary>
        internal const string c_strOrderSelect = @"select a.orderid_chr, a.orderdicid_chr, a.ordercateid_chr, a.registerid_chr, a.patientid_chr, a.executetype_int,
       a.recipeno_int, a.recipeno2_int, a.name_vchr, a.spec_vchr, a.execfreqid_chr, a.execfreqname_chr, a.freqtime_int, a.freqdays_int,
       a.exectime_vchr, a.dosage_dec, a.dosageunit_chr, a.use_dec, a.useunit_chr, a.get_dec, a.getunit_chr, a.dosetypeid_chr,
       a.dosetypename_chr, a.startdate_dat, a.finishdate_dat, a.status_int, a.isrich_int, a.createareaid_chr, a.execdeptid_chr,
       a.entrust_vchr, a.parentid_chr, a.ifparentid_int, a.creatorid_chr, a.creator_chr, a.createdate_dat, a.posterid_chr, a.poster_chr,
       a.postdate_dat, a.executorid_chr, a.executor_chr, a.executedate_dat, a.stoperid_chr, a.stoper_chr, a.stopdate_dat,
       a.deleterid_chr, a.deletername_vchr, to_char(a.deletedate_dat, 'yyyy-mm-dd hh24:mi') as deletedate, a.sign_int,
       a.doctorid_chr, a.doctor_vchr, a.doctorgroupid_chr, a.curareaid_chr, a.curbedid_chr, a.remark_vchr, a.chargedoctorgroupid_chr,
       a.outgetmeddays_int, a.repare_int, a.ratetype_int, a.isneedfeel_int, a.sampleid_vchr, a.partid_vchr, a.dosage_rate_dec,
       ca.deptname_vchr as createareaname, ed.deptname_vchr as execdeptname, cu.deptname_vchr as curareaname, bd.code_chr as curbedname
  from t_opr_bih_order a
  left join t_bse_deptdesc ca on ca.deptid_chr = a.createareaid_chr and ca.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc ed on ed.deptid_chr = a.execdeptid_chr and ed.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc cu on cu.deptid_chr = a.curareaid_chr and cu.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_bed bd on bd.bedid_chr = a.curbedid_chr and bd.hjalririaid_chr = a.hjalririaid_chr";

        /// <summary>
        /// 新增一条医嘱(列与 c_strOrderSelect 相同, 另加 hjalririaid_chr)
        /// </summary>
        internal const string c_strOrderInsert = @"insert into t_opr_bih_order
  (orderid_chr, orderdicid_chr, ordercateid_chr, registerid_chr, patientid_chr, executetype_int, recipeno_int, recipeno2_int,
   name_vchr, spec_vchr, execfreqid_chr, execfreqname_chr, freqtime_int, freqdays_int, exectime_vchr, dosage_dec, dosageunit_chr,
   use_dec, useunit_chr, get_dec, getunit_chr, dosetypeid_chr, dosetypename_chr, startdate_dat, finishdate_dat, status_int, isrich_int,
   createareaid_chr, execdeptid_chr, entrust_vchr, parentid_chr, ifparentid_int, creatorid_chr, creator_chr, createdate_dat,
   doctorid_chr, doctor_vchr, doctorgroupid_chr, curareaid_chr, curbedid_chr, remark_vchr, chargedoctorgroupid_chr,
   outgetmeddays_int, repare_int, ratetype_int, isneedfeel_int, sampleid_vchr, partid_vchr, dosage_rate_dec, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?)";

        /// <summary>
        /// 新医嘱的计费项目(t_opr_bih_orderchargedept): 医嘱字典的收费项目一行(flag_int 0 主收费项目), 数量为领量,
        /// 计费地点为执行科室(药品为药房所属科室, 摆药时按它分药房), 药品(itemsrctype_int 1)需摆药(poflag_int 1)
        /// </summary>
        internal const string c_strChargeDeptInsert = @"insert into t_opr_bih_orderchargedept
  (seq_int, orderid_chr, orderdicid_chr, chargeitemid_chr, chargeitemname_chr, spec_vchr, unit_vchr, amount_dec, unitprice_dec,
   clacarea_chr, createarea_chr, creatorid_chr, createdate_dat, flag_int, poflag_int, itemsrcid_vchr, itemsrctype_int,
   dosage_dec, dosageunit_chr, singleamount_dec, itemipinvtype_chr, ipchargeflg_int, hjalririaid_chr)
select lpad(to_char(seq_orderchargedept.nextval), 18, '0'), ?, d.orderdicid_chr, ci.itemid_chr, ci.itemname_vchr, ci.itemspec_vchr,
       nvl(ci.itemipunit_chr, ci.itemunit_chr), ?, nvl(ci.itemprice_mny, 0), ?, ?, ?, sysdate, 0,
       case when ci.itemsrctype_int = 1 then 1 else 0 end, ci.itemsrcid_vchr, ci.itemsrctype_int,
       ?, ?, ?, ci.itemipinvtype_chr, nvl(ci.ipchargeflg_int, 0), d.hjalririaid_chr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?";

        /// <summary>
        /// 新医嘱的附加收费项目(flag_int 1): 医嘱字典收费项目表(t_aid_bih_orderdic_charge)中主收费项目以外的各行, 数量为字典所给数量(未填为 1),
        /// 计费地点为该行的执行科室, 未设时同主收费项目
        /// </summary>
        internal const string c_strAttachChargeDeptInsert = @"insert into t_opr_bih_orderchargedept
  (seq_int, orderid_chr, orderdicid_chr, chargeitemid_chr, chargeitemname_chr, spec_vchr, unit_vchr, amount_dec, unitprice_dec,
   clacarea_chr, createarea_chr, creatorid_chr, createdate_dat, flag_int, poflag_int, itemsrcid_vchr, itemsrctype_int,
   itemipinvtype_chr, ipchargeflg_int, continueusetype_int, continuefreqid_chr, hjalririaid_chr)
select lpad(to_char(seq_orderchargedept.nextval), 18, '0'), ?, a.orderdicid_chr, ci.itemid_chr, ci.itemname_vchr, ci.itemspec_vchr,
       nvl(ci.itemipunit_chr, ci.itemunit_chr), nvl(a.qty_int, 1), nvl(ci.itemprice_mny, 0), coalesce(nullif(trim(a.executedeptid_chr), ''), ?), ?, ?, sysdate, 1,
       case when ci.itemsrctype_int = 1 then 1 else 0 end, ci.itemsrcid_vchr, ci.itemsrctype_int,
       ci.itemipinvtype_chr, nvl(ci.ipchargeflg_int, 0), nvl(a.continueusetype_int, 0), a.continuefreqid_chr, a.hjalririaid_chr
  from t_aid_bih_orderdic_charge a
  join t_bse_bih_orderdic d on d.orderdicid_chr = a.orderdicid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  join t_bse_chargeitem ci on ci.itemid_chr = a.itemid_chr and ci.hjalririaid_chr = a.hjalririaid_chr
 where a.orderdicid_chr = ?
   and a.hjalririaid_chr = ?
   and nvl(a.deleted_int, 0) = 0
   and a.itemid_chr <> nvl(d.itemid_chr, ' ')
 order by a.ocmapid_chr";

        /// <summary>
        /// c_strChargeDeptInsert 的参数值; 领量未填时为 1
        /// </summary>
        internal static object[] s_objChargeDeptValues(clsBIHOrder o, string p_strHjalririaID)
        {
            return new object[] { o.m_strOrderID, o.m_dmlGet > 0 ? o.m_dmlGet : 1m, o.m_strExecDeptID, o.m_strCREATEAREA_ID, o.m_strCreatorID,
                o.m_dmlDosage, o.m_strDosageUnit, o.m_dmlUse, o.m_strOrderDicID, p_strHjalririaID };
        }

        /// <summary>
        /// c_strAttachChargeDeptInsert 的参数值
        /// </summary>
        internal static object[] s_objAttachChargeDeptValues(clsBIHOrder o, string p_strHjalririaID)
        {
            return new object[] { o.m_strOrderID, o.m_strExecDeptID, o.m_strCREATEAREA_ID, o.m_strCreatorID, o.m_strOrderDicID, p_strHjalririaID };
        }

        private static DateTime s_dtm(DataRow dr, string p_strColumn)
        {
            return dr[p_strColumn] == DBNull.Value ? clsBIHOrder.m_dtNullDate : Convert.ToDateTime(dr[p_strColumn]);
        }

        private static object s_objDate(DateTime p_dtm)
        {
            return p_dtm == clsBIHOrder.m_dtNullDate ? (object)null : p_dtm;
        }

        /// <summary>
        /// c_strOrderSelect 加条件(p_strWhere, 参数 p_objValues)读出的医嘱
        /// </summary>
        internal static long s_lngQueryOrders(string p_strWhere, out clsBIHOrder[] p_objOrderArr, params object[] p_objValues)
        {
            p_objOrderArr = new clsBIHOrder[0];
            DataTable dtbResult;
            long lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(c_strOrderSelect + p_strWhere, out dtbResult, p_objValues);
            if (lngRes > 0)
            {
                p_objOrderArr = new clsBIHOrder[dtbResult.Rows.Count];
                for (int i = 0; i < p_objOrderArr.Length; i++)
                {
                    p_objOrderArr[i] = s_objOrder(dtbResult.Rows[i]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// c_strOrderSelect 的一行 -> 医嘱
        /// </summary>
        internal static clsBIHOrder s_objOrder(DataRow dr)
        {
            clsBIHOrder objOrder = new clsBIHOrder();
            s_mthFillOrder(dr, objOrder);
            return objOrder;
        }

        /// <summary>
        /// c_strOrderSelect 的一行填入医嘱(或其子类: 待提交、可执行的医嘱)
        /// </summary>
        internal static void s_mthFillOrder(DataRow dr, clsBIHOrder objOrder)
        {
            objOrder.m_strOrderID = clsIpdDoctorQuery.s_str(dr, "orderid_chr");
            objOrder.m_strOrderDicID = clsIpdDoctorQuery.s_str(dr, "orderdicid_chr");
            objOrder.m_strOrderDicCateID = clsIpdDoctorQuery.s_str(dr, "ordercateid_chr");
            objOrder.m_strRegisterID = clsIpdDoctorQuery.s_str(dr, "registerid_chr");
            objOrder.m_strPatientID = clsIpdDoctorQuery.s_str(dr, "patientid_chr");
            objOrder.m_intExecuteType = clsIpdDoctorQuery.s_intGet(dr["executetype_int"]);
            objOrder.m_intRecipenNo = clsIpdDoctorQuery.s_intGet(dr["recipeno_int"]);
            objOrder.m_intRecipenNo2 = clsIpdDoctorQuery.s_intGet(dr["recipeno2_int"]);
            objOrder.m_strName = clsIpdDoctorQuery.s_str(dr, "name_vchr");
            objOrder.m_strSpec = clsIpdDoctorQuery.s_str(dr, "spec_vchr");
            objOrder.m_strExecFreqID = clsIpdDoctorQuery.s_str(dr, "execfreqid_chr");
            objOrder.m_strExecFreqName = clsIpdDoctorQuery.s_str(dr, "execfreqname_chr");
            objOrder.m_intFreqTime = clsIpdDoctorQuery.s_intGet(dr["freqtime_int"]);
            objOrder.m_intFreqDays = clsIpdDoctorQuery.s_intGet(dr["freqdays_int"]);
            objOrder.m_strEXECTIME_VCHR = clsIpdDoctorQuery.s_str(dr, "exectime_vchr");
            objOrder.m_dmlDosage = clsIpdDoctorQuery.s_dml(dr, "dosage_dec");
            objOrder.m_strDosageUnit = clsIpdDoctorQuery.s_str(dr, "dosageunit_chr");
            objOrder.m_dmlUse = clsIpdDoctorQuery.s_dml(dr, "use_dec");
            objOrder.m_strUseunit = clsIpdDoctorQuery.s_str(dr, "useunit_chr");
            objOrder.m_dmlGet = clsIpdDoctorQuery.s_dml(dr, "get_dec");
            objOrder.m_strGetunit = clsIpdDoctorQuery.s_str(dr, "getunit_chr");
            objOrder.m_strDosetypeID = clsIpdDoctorQuery.s_str(dr, "dosetypeid_chr");
            objOrder.m_strDosetypeName = clsIpdDoctorQuery.s_str(dr, "dosetypename_chr");
            objOrder.m_dtStartDate = s_dtm(dr, "startdate_dat");
            objOrder.m_dtFinishDate = s_dtm(dr, "finishdate_dat");
            objOrder.m_intStatus = clsIpdDoctorQuery.s_intGet(dr["status_int"]);
            objOrder.m_intIsRich = clsIpdDoctorQuery.s_intGet(dr["isrich_int"]);
            objOrder.m_strCREATEAREA_ID = clsIpdDoctorQuery.s_str(dr, "createareaid_chr");
            objOrder.m_strCREATEAREA_Name = clsIpdDoctorQuery.s_str(dr, "createareaname");
            objOrder.m_strExecDeptID = clsIpdDoctorQuery.s_str(dr, "execdeptid_chr");
            objOrder.m_strExecDeptName = clsIpdDoctorQuery.s_str(dr, "execdeptname");
            objOrder.m_strEntrust = clsIpdDoctorQuery.s_str(dr, "entrust_vchr");
            objOrder.m_strParentID = clsIpdDoctorQuery.s_str(dr, "parentid_chr");
            objOrder.m_intIFPARENTID_INT = clsIpdDoctorQuery.s_intGet(dr["ifparentid_int"]);
            objOrder.m_strCreatorID = clsIpdDoctorQuery.s_str(dr, "creatorid_chr");
            objOrder.m_strCreator = clsIpdDoctorQuery.s_str(dr, "creator_chr");
            objOrder.m_dtCreatedate = s_dtm(dr, "createdate_dat");
            objOrder.m_strPosterId = clsIpdDoctorQuery.s_str(dr, "posterid_chr");
            objOrder.m_strPoster = clsIpdDoctorQuery.s_str(dr, "poster_chr");
            objOrder.m_dtPostdate = s_dtm(dr, "postdate_dat");
            objOrder.m_strExecutorID = clsIpdDoctorQuery.s_str(dr, "executorid_chr");
            objOrder.m_strExecutor = clsIpdDoctorQuery.s_str(dr, "executor_chr");
            objOrder.m_dtExecutedate = s_dtm(dr, "executedate_dat");
            objOrder.m_strStoperID = clsIpdDoctorQuery.s_str(dr, "stoperid_chr");
            objOrder.m_strStoper = clsIpdDoctorQuery.s_str(dr, "stoper_chr");
            objOrder.m_dtStopdate = s_dtm(dr, "stopdate_dat");
            objOrder.m_strDELETERID_CHR = clsIpdDoctorQuery.s_str(dr, "deleterid_chr");
            objOrder.m_strDELETERNAME_VCHR = clsIpdDoctorQuery.s_str(dr, "deletername_vchr");
            objOrder.m_strDELETE_DAT = clsIpdDoctorQuery.s_str(dr, "deletedate");
            objOrder.SIGN_INT = dr.Table.Columns.Contains("sign_int") ? clsIpdDoctorQuery.s_intGet(dr["sign_int"]) : 0;
            objOrder.m_strDOCTORID_CHR = clsIpdDoctorQuery.s_str(dr, "doctorid_chr");
            objOrder.m_strDOCTOR_VCHR = clsIpdDoctorQuery.s_str(dr, "doctor_vchr");
            objOrder.m_strDOCTORGROUPID_CHR = clsIpdDoctorQuery.s_str(dr, "doctorgroupid_chr");
            objOrder.m_strCURAREAID_CHR = clsIpdDoctorQuery.s_str(dr, "curareaid_chr");
            objOrder.m_strCURAREAName = clsIpdDoctorQuery.s_str(dr, "curareaname");
            objOrder.m_strCURBEDID_CHR = clsIpdDoctorQuery.s_str(dr, "curbedid_chr");
            objOrder.m_strCURBEDName = clsIpdDoctorQuery.s_str(dr, "curbedname");
            objOrder.m_strREMARK_VCHR = clsIpdDoctorQuery.s_str(dr, "remark_vchr");
            objOrder.m_strCHARGEDOCTORGROUPID = clsIpdDoctorQuery.s_str(dr, "chargedoctorgroupid_chr");
            objOrder.m_intOUTGETMEDDAYS_INT = clsIpdDoctorQuery.s_intGet(dr["outgetmeddays_int"]);
            objOrder.m_intIsRepare = clsIpdDoctorQuery.s_intGet(dr["repare_int"]);
            objOrder.m_intRateType = clsIpdDoctorQuery.s_intGet(dr["ratetype_int"]);
            objOrder.m_intISNEEDFEEL = clsIpdDoctorQuery.s_intGet(dr["isneedfeel_int"]);
            objOrder.m_strSAMPLEID_VCHR = clsIpdDoctorQuery.s_str(dr, "sampleid_vchr");
            objOrder.m_strPARTID_VCHR = clsIpdDoctorQuery.s_str(dr, "partid_vchr");
            if (dr["dosage_rate_dec"] != DBNull.Value) objOrder.m_dmlDosageRate = clsIpdDoctorQuery.s_dml(dr, "dosage_rate_dec");
            // 限制级用药审批: 本库不记录, 医嘱均为非限制级(-1, 医嘱板不写限制级三列)
            objOrder.msstate = "-1";
        }

        /// <summary>
        /// c_strOrderInsert 的参数值(顺序同列)
        /// </summary>
        internal static object[] s_objInsertValues(clsBIHOrder o, string p_strHjalririaID)
        {
            return new object[] {
                o.m_strOrderID, o.m_strOrderDicID, o.m_strOrderDicCateID, o.m_strRegisterID, o.m_strPatientID, o.m_intExecuteType, o.m_intRecipenNo, o.m_intRecipenNo2,
                o.m_strName, o.m_strSpec, o.m_strExecFreqID, o.m_strExecFreqName, o.m_intFreqTime, o.m_intFreqDays, o.m_strEXECTIME_VCHR, o.m_dmlDosage, o.m_strDosageUnit,
                o.m_dmlUse, o.m_strUseunit, o.m_dmlGet, o.m_strGetunit, o.m_strDosetypeID, o.m_strDosetypeName, s_objDate(o.m_dtStartDate), s_objDate(o.m_dtFinishDate), o.m_intStatus, o.m_intIsRich,
                o.m_strCREATEAREA_ID, o.m_strExecDeptID, o.m_strEntrust, o.m_strParentID, o.m_intIFPARENTID_INT, o.m_strCreatorID, o.m_strCreator, s_objDate(o.m_dtCreatedate),
                o.m_strDOCTORID_CHR, o.m_strDOCTOR_VCHR, o.m_strDOCTORGROUPID_CHR, o.m_strCURAREAID_CHR, o.m_strCURBEDID_CHR, o.m_strREMARK_VCHR, o.m_strCHARGEDOCTORGROUPID,
                o.m_intOUTGETMEDDAYS_INT, o.m_intIsRepare, o.m_intRateType, o.m_intISNEEDFEEL, o.m_strSAMPLEID_VCHR, o.m_strPARTID_VCHR, o.m_dmlDosageRate, p_strHjalririaID };
        }
    }
}
