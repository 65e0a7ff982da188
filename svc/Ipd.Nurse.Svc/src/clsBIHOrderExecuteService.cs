using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 医嘱执行(233 Inf_clsBIHOrderExecuteService): 执行前检查病人与医嘱的状态, 执行时记执行单、病人费用与待摆药明细
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsBIHOrderExecuteService : clsMiddleTierBase
    {
        /// <summary>
        /// 所给病人中已不在院的(出院或登记已作废), 以登记号为键, 值为原因
        /// </summary>
        [AutoComplete]
        public long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult, string p_strHjalririaID)
        {
            p_glstResult = new Dictionary<string, string>();
            if (p_glsRegisterID == null || p_glsRegisterID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            lstValue.AddRange(p_glsRegisterID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select registerid_chr
  from t_opr_bih_register
 where hjalririaid_chr = ?
   and registerid_chr in (" + clsIpdDoctorQuery.s_strMarks(p_glsRegisterID.Count) + @")
   and not (status_int = 1 and pstatus_int in (0, 1, 2, 4))", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_glstResult[dr["registerid_chr"].ToString().Trim()] = "病人已出院";
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱当前的状态、最后执行时间、停止时间与服务器时间, 以医嘱ID为键
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus, string p_strHjalririaID)
        {
            p_dtnOrderStatus = new Dictionary<string, clsOrderStatusVO>();
            if (m_glstORDERID == null || m_glstORDERID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strHjalririaID);
            lstValue.AddRange(m_glstORDERID.ToArray());
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, status_int, executetype_int, name_vchr, executedate_dat, finishdate_dat, execdeptid_chr, sysdate as now_dat
  from t_opr_bih_order
 where hjalririaid_chr = ?
   and orderid_chr in (" + clsIpdDoctorQuery.s_strMarks(m_glstORDERID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsOrderStatusVO objStatus = new clsOrderStatusVO();
                    objStatus.m_strOrderID = dr["orderid_chr"].ToString().Trim();
                    objStatus.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                    objStatus.m_intExecType = dr["executetype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["executetype_int"]);
                    objStatus.m_strOrderName = dr["name_vchr"].ToString().Trim();
                    objStatus.m_strExecDeptID = dr["execdeptid_chr"].ToString().Trim();
                    if (dr["executedate_dat"] != DBNull.Value) objStatus.m_dtmExecuteDate = Convert.ToDateTime(dr["executedate_dat"]);
                    if (dr["finishdate_dat"] != DBNull.Value) objStatus.m_dtmFinish = Convert.ToDateTime(dr["finishdate_dat"]);
                    objStatus.m_dtmNow = Convert.ToDateTime(dr["now_dat"]);
                    p_dtnOrderStatus[objStatus.m_strOrderID] = objStatus;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱颜色配置(医嘱颜色设置 232 保存的, 由护理字典中间层读取)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseDictNoTransaction_SVC().m_lngGetOrderColorConfig(p_objPrincipal, out p_objColorResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典的执行科室(t_bse_bih_orderdic_execdept); 无时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetExecDeptID(IPrincipal p_objPrincipal, string strOrderDicID, string p_strHjalririaID, out string strExecDeptId)
        {
            strExecDeptId = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select min(execdeptid_chr) as execdeptid_chr
  from t_bse_bih_orderdic_execdept
 where orderdicid_chr = ?
   and hjalririaid_chr = ?", out dtbResult, strOrderDicID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                strExecDeptId = dtbResult.Rows[0]["execdeptid_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 执行医嘱: 每个执行记录一张执行单(t_opr_bih_orderexecute), 其费用记入病人费用(t_opr_bih_patientcharge),
        /// 其药品记为待摆药明细(t_bih_opr_putmeddetail, 未摆, 与所属费用对应: 发药明细的临时ID即费用在执行记录中的序号;
        /// 同一次执行的明细同一执行单号, 即其第一张执行单的ID, 药房按执行时间与单号分组),
        /// 医嘱置为已执行(2; 停止已审核的仍为 6)并记执行人与时间; 药品占药房可用库存(s_lngBookStorage). 护理等级、检验检查接口不在此记
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBihOrderExecConfirmer(IPrincipal p_objPrincipal, List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> p_glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> p_gDicLis, Dictionary<int, clsPacsInpatientInterface_VO> p_gDicPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO, enmHjalriria p_enmHjalriria, string p_strHjalririaID, int autoFlag)
        {
            if (m_glstExecutablePhysicianOrderList == null || m_glstExecutablePhysicianOrderList.Count == 0)
            {
                return -1;
            }
            long lngRes = 1;
            string strBillNo = null;
            foreach (clsExecOrderVO objExec in m_glstExecutablePhysicianOrderList)
            {
                string strExecID = s_strNextID("seq_orderexecid");
                if (strBillNo == null)
                {
                    strBillNo = strExecID;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_orderexecute
  (orderexecid_chr, hjalririaid_chr, orderid_chr, creatorid_chr, creator_chr, createdate_dat, executedate_vchr, executetime_int, executedays_int,
   ischarge_int, isincept_int, isfirst_int, isrecruit_int, status_int, needconfirm_int, exeareaid_chr, exebedid_chr, repare_int, serialno_int, autoid_vchr)
values (?, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strExecID, p_strHjalririaID, objExec.ORDERID_CHR, objExec.CREATORID_CHR, objExec.CREATOR_CHR,
                    objExec.EXECUTEDATE_VCHR, objExec.EXECUTETIME_INT, objExec.EXECUTEDAYS_INT, objExec.m_arrPatientChareVO == null ? 0 : 1, objExec.ISINCEPT_INT, objExec.ISFIRST_INT,
                    objExec.ISRECRUIT_INT, objExec.STATUS_INT, objExec.NEEDCONFIRM_INT, objExec.m_strEXEAREAID_CHR, objExec.m_strEXEBEDID_CHR, objExec.m_intRepair, objExec.m_intSerialNo, objExec.m_strAUTOID_VCHR);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                Dictionary<string, string> dicPChargeID = new Dictionary<string, string>();
                if (objExec.m_arrPatientChareVO != null)
                {
                    foreach (clsBihPatientCharge_VO objCharge in objExec.m_arrPatientChareVO)
                    {
                        string strPChargeID = s_strNextID("seq_pchargeid");
                        lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_patientcharge
  (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr, createarea_chr,
   calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec, discount_dec, ismepay_int,
   createtype_int, creator_chr, create_dat, status_int, pstatus_int, activator_chr, activatetype_int, isrich_int, curareaid_chr, curbedid_chr,
   doctorid_chr, doctor_vchr, doctorgroupid_chr, needconfirm_int, spec_vchr, chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr, totalmoney_dec, acctmoney_dec)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                            strPChargeID, p_strHjalririaID, objCharge.PatientID, objCharge.RegisterID, objCharge.OrderID, objCharge.OrderExecType, strExecID,
                            objCharge.ClacArea, objCharge.CreateArea, objCharge.CalcCateID, objCharge.InvCateID, objCharge.ChargeItemID, objCharge.ChargeItemName,
                            objCharge.Unit, objCharge.UnitPrice, objCharge.Amount, objCharge.Discount, objCharge.Ismepay, objCharge.CreateType, objCharge.Creator,
                            objCharge.Status, objCharge.PStatus, objCharge.Activator, objCharge.ActivateType, objCharge.IsRich, objCharge.CurAreaID, objCharge.CurBedID,
                            objCharge.DoctorID, objCharge.Doctor, objCharge.DoctorGroupID, objCharge.NeedConfirm, objCharge.SPEC_VCHR, objCharge.CHARGEDOCTORID_CHR,
                            objCharge.CHARGEDOCTOR_VCHR, objCharge.CHARGEDOCTORGROUPID_CHR, Math.Round(objCharge.UnitPrice * objCharge.Amount, 2), objCharge.AcctMoney_dec);
                        if (lngRes <= 0)
                        {
                            return lngRes;
                        }
                        dicPChargeID[objCharge.m_strPUTMEDREQID_CHR] = strPChargeID;
                    }
                }
                if (objExec.m_arrPutmeddetail_VO != null)
                {
                    foreach (clsT_Bih_Opr_Putmeddetail_VO objDetail in objExec.m_arrPutmeddetail_VO)
                    {
                        string strPChargeID = objDetail.m_strPUTMEDDETAILID_CHR != null && dicPChargeID.ContainsKey(objDetail.m_strPUTMEDDETAILID_CHR) ? dicPChargeID[objDetail.m_strPUTMEDDETAILID_CHR] : objDetail.m_strPCHARGEID_CHR;
                        string strPutMedDetailID = s_strNextID("seq_putmeddetail");
                        lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmeddetail
  (putmeddetailid_chr, hjalririaid_chr, areaid_chr, paientid_chr, registerid_chr, orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int,
   dosage_dec, dosageunit_vchr, chargeitemid_chr, medid_chr, medname_vchr, isrich_int, dosetypeid_chr, execfreqid_chr, exectimes_int, execdays_int,
   unitprice_mny, unit_vchr, get_dec, pchargeid_chr, creator_chr, create_dat, isput_int, exectime_vchr, needconfirm_int, activatetype_int,
   isrecruit_int, outgetmeddays_int, medstoreid_chr, medicnetype_int, putmedtype_int, bedid_chr, status_int, doctorid_chr, deptid_chr, groupno_int,
   nurserexecorder_dat, nurserexecbillno_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, sysdate, ?)",
                            strPutMedDetailID, p_strHjalririaID, objDetail.m_strAREAID_CHR, objDetail.m_strPAIENTID_CHR, objDetail.m_strREGISTERID_CHR, objDetail.m_strORDERID_CHR, strExecID,
                            objDetail.m_intORDEREXECTYPE_INT, objDetail.m_intRECIPENO_INT, objDetail.m_dblDOSAGE_DEC, objDetail.m_strDOSAGEUNIT_VCHR, objDetail.m_strCHARGEITEMID_CHR,
                            objDetail.m_strMEDID_CHR, objDetail.m_strMEDNAME_VCHR, objDetail.m_intISRICH_INT, objDetail.m_strDOSETYPEID_CHR, objDetail.m_strEXECFREQID_CHR,
                            objDetail.m_intEXECTIMES_INT, objDetail.m_intEXECDAYS_INT, objDetail.m_dblUNITPRICE_MNY, objDetail.m_strUNIT_VCHR, objDetail.m_dblGET_DEC, strPChargeID,
                            objDetail.m_strCREATOR_CHR, objDetail.m_strEXECTIME_VCHR, objDetail.m_intNEEDCONFIRM_INT, objDetail.m_intACTIVATETYPE_INT, objDetail.m_intISRECRUIT_INT,
                            objDetail.m_intOUTGETMEDDAYS_INT, objDetail.m_strMEDSTOREID_CHR, objDetail.m_intMEDICNETYPE_INT, objDetail.m_intPUTMEDTYPE_INT, objDetail.m_strBedID,
                            objDetail.m_strDoctorID, objDetail.m_strDeptID, objDetail.m_intGroupNo, strBillNo);
                        if (lngRes <= 0)
                        {
                            return lngRes;
                        }
                        lngRes = s_lngBookStorage(strPutMedDetailID, objDetail.m_strMEDID_CHR, objDetail.m_strMEDSTOREID_CHR, objDetail.m_dblGET_DEC, objDetail.m_strUNIT_VCHR, p_strHjalririaID);
                        if (lngRes <= 0)
                        {
                            return lngRes;
                        }
                    }
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order
   set status_int = decode(status_int, 6, 6, 2), executorid_chr = ?, executor_chr = ?, executedate_dat = sysdate
 where orderid_chr = ?
   and hjalririaid_chr = ?
   and status_int in (2, 5, 6)", objExec.CREATORID_CHR, objExec.CREATOR_CHR, objExec.ORDERID_CHR, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 待摆药明细占药房库存: 按药房(所属科室)该药可供批次(先到效期、批次号小的)分配领药量(按住院单位; 领药单位为门诊包装单位时乘包装量),
        /// 扣可用库存(265 clsSVC_UpdateStorage),
        /// 分配的批次与各批次数量以 '*' 相连记入明细(seriesid_vchr / ipavailablegross_vchr), 摆药时按此扣实际库存;
        /// 可用库存不足时不占, 明细记 "<库存不足>"
        /// </summary>
        private static long s_lngBookStorage(string p_strPutMedDetailID, string p_strMedID, string p_strStoreDeptID, double p_dblAmount, string p_strUnit, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strMedID) || p_dblAmount <= 0)
            {
                return 1;
            }
            DataTable dtbBatch;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.seriesid_int, d.ipavailablegross_num, nvl(d.packqty_dec, nvl(m.packqty_dec, 1)) as packqty_dec, m.opunit_chr
  from t_ds_storage_detail d
  left join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.medicineid_chr = ?
   and d.drugstoreid_chr = ?
   and d.hjalririaid_chr = ?
   and d.canprovide_int = 1
   and nvl(d.status, 1) = 1
   and d.ipavailablegross_num > 0
 order by d.validperiod_dat, d.seriesid_int", out dtbBatch, p_strMedID, p_strStoreDeptID, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<clsDS_UpdateStorageInf_VO> lstBook = new List<clsDS_UpdateStorageInf_VO>();
            double dblLeft = p_dblAmount;
            if (dtbBatch.Rows.Count > 0 && !string.IsNullOrEmpty(p_strUnit) && p_strUnit == dtbBatch.Rows[0]["opunit_chr"].ToString())
            {
                dblLeft = p_dblAmount * Convert.ToDouble(dtbBatch.Rows[0]["packqty_dec"]);
            }
            foreach (DataRow dr in dtbBatch.Rows)
            {
                if (dblLeft <= 0)
                {
                    break;
                }
                double dblTake = Math.Min(dblLeft, Convert.ToDouble(dr["ipavailablegross_num"]));
                double dblPack = Convert.ToDouble(dr["packqty_dec"]);
                clsDS_UpdateStorageInf_VO objBook = new clsDS_UpdateStorageInf_VO();
                objBook.m_lngSERIESID_INT = Convert.ToInt64(dr["seriesid_int"]);
                objBook.m_dblIPREALGROSS_INT = dblTake;
                objBook.m_dblOPREALGROSS_INT = Math.Round(dblTake / (dblPack <= 0 ? 1 : dblPack), 4);
                objBook.m_strRelateRecipeId = p_strPutMedDetailID;
                objBook.m_strOPSOURCEFLAG_VCHR = "扣减理论库存-病区执行医嘱";
                lstBook.Add(objBook);
                dblLeft -= dblTake;
            }
            if (dblLeft > 0)
            {
                return clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set putmedmsg_vchr = '<库存不足>' where putmeddetailid_chr = ? and hjalririaid_chr = ?",
                    p_strPutMedDetailID, p_strHjalririaID);
            }
            string strMsg;
            lngRes = new clsSVC_UpdateStorage().m_lngDeductAvailableStorageByZY(lstBook.ToArray(), out strMsg, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return -1;
            }
            List<string> lstSeries = new List<string>();
            List<string> lstGross = new List<string>();
            foreach (clsDS_UpdateStorageInf_VO objBook in lstBook)
            {
                lstSeries.Add(objBook.m_lngSERIESID_INT.ToString());
                lstGross.Add(objBook.m_dblIPREALGROSS_INT.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            return clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set seriesid_vchr = ?, ipavailablegross_vchr = ? where putmeddetailid_chr = ? and hjalririaid_chr = ?",
                string.Join("*", lstSeries.ToArray()), string.Join("*", lstGross.ToArray()), p_strPutMedDetailID, p_strHjalririaID);
        }

        /// <summary>
        /// 序列的下一个值, 补足 18 位
        /// </summary>
        internal static string s_strNextID(string p_strSequence)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select lpad(to_char(" + p_strSequence + ".nextval), 18, '0') as id from dual", out dtbResult);
            return dtbResult.Rows[0]["id"].ToString();
        }
    }
}
