using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 医嘱录入的保存、停止、出院医嘱与出院诊断、检查申请单、特殊药品登记、提交列表、门诊挂号与接诊、临床路径阶段
    /// </summary>
    public partial class clsBIHOrderService
    {
        #region 开、停医嘱
        /// <summary>
        /// 新增一条医嘱(组套开的子医嘱)
        /// </summary>
        [AutoComplete]
        public long m_lngCreateOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, string p_strHjalririaID)
        {
            string strID;
            return m_lngAddNewOrder(p_objPrincipal, out strID, objOrder, p_strHjalririaID);
        }

        /// <summary>
        /// 新增医嘱, 再保存与之一同改的同方医嘱(arrOrder, 只改新开、提交、退回的)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewOrderAndChanged(IPrincipal p_objPrincipal, clsBIHOrder p_objRecord, clsBIHOrder[] arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, out string p_strRecordID, string p_strHjalririaID)
        {
            long lngRes = m_lngAddNewOrder(p_objPrincipal, out p_strRecordID, p_objRecord, p_enmHjalriria, objPatient, p_strHjalririaID);
            foreach (clsBIHOrder objChanged in arrOrder ?? new clsBIHOrder[0])
            {
                if (lngRes <= 0) break;
                if (string.IsNullOrEmpty(objChanged.m_strOrderID) || objChanged.m_strOrderID == p_strRecordID) continue;
                lngRes = m_lngModifyOrder(p_objPrincipal, objChanged, p_enmHjalriria, objPatient, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 改申请单开的医嘱: 同 m_lngModifyOrder; 检验申请不在此发送(m_arrLisOrders 为空, blSend 为 false)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyOrderSQD(IPrincipal p_objPrincipal, clsBIHOrder objOrder, clsBIHOrder[] arrOrder, clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, clsLoginInfo p_objLoginInfo, ref ArrayList SendCheckArr, out ArrayList m_arrLisOrders, out bool blSend, out string strErrorMsg, string p_strHjalririaID)
        {
            m_arrLisOrders = new ArrayList();
            blSend = false;
            long lngRes = m_lngModifyOrder(p_objPrincipal, objOrder, arrOrder, p_enmHjalriria, objPatient, p_strHjalririaID);
            strErrorMsg = lngRes == -10 ? "医嘱状态已改变, 不能修改" : "";
            return lngRes;
        }

        /// <summary>
        /// 停止医嘱, 结束于 m_dtStopTime
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrder(IPrincipal p_objPrincipal, clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, DateTime m_dtStopTime, string p_strHjalririaID)
        {
            List<string> lstID = new List<string>();
            foreach (clsBIHOrder objOrder in arrOrder ?? new clsBIHOrder[0]) lstID.Add(objOrder.m_strOrderID);
            return m_lngStopOrderByDefTime(p_objPrincipal, lstID.ToArray(), strDoctorID, strDoctorName, null, m_dtStopTime, p_strHjalririaID);
        }

        /// <summary>
        /// 停止医嘱, 结束于现在
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrder(IPrincipal p_objPrincipal, string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID)
        {
            return m_lngStopOrderByDefTime(p_objPrincipal, p_strStopOrderIDArr, strDoctorID, strDoctorName, p_DicDef, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱退药: 医嘱(逗号分隔的ID)未摆的药房明细所占批次还回可用库存, 明细离开药房(status_int -1)
        /// </summary>
        [AutoComplete]
        public long m_lngBihOrderDrawBack(IPrincipal p_objPrincipal, string strOrderIDs, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            foreach (string strID in (strOrderIDs ?? "").Split(','))
            {
                if (strID.Trim() != "") lstValue.Add(strID.Trim().Trim('\''));
            }
            if (lstValue.Count == 1) return -1;
            string strIn = " in (" + clsIpdDoctorQuery.s_strMarks(lstValue.Count - 1) + ")";
            long lngRes = s_lngReturnBookedStorage(strIn, lstValue.ToArray(), p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set status_int = -1 where hjalririaid_chr = ? and nvl(isput_int, 0) = 0 and orderid_chr" + strIn,
                lstValue.ToArray());
        }

        /// <summary>
        /// 病人是否已有(未停未作废的)护理级别医嘱: 医嘱字典为 strGradeNurseOrderDicId(逗号分隔)之一, 当前医嘱除外
        /// </summary>
        [AutoComplete]
        public bool m_blnJudgeExistGradeNurse(IPrincipal p_objPrincipal, string p_strRegisterId, string strGradeNurseOrderDicId, string p_strCurrOrderId, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strRegisterId, p_strHjalririaID, p_strCurrOrderId ?? "" };
            foreach (string strID in (strGradeNurseOrderDicId ?? "").Split(','))
            {
                if (strID.Trim() != "") lstValue.Add(strID.Trim());
            }
            if (lstValue.Count == 3) return false;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(1) as cnt
  from t_opr_bih_order
 where registerid_chr = ?
   and hjalririaid_chr = ?
   and orderid_chr <> ?
   and status_int in (0, 1, 2, 5, 7)
   and orderdicid_chr in (" + clsIpdDoctorQuery.s_strMarks(lstValue.Count - 3) + ")", out dtbResult, lstValue.ToArray());
            return lngRes > 0 && clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["cnt"]) > 0;
        }
        #endregion

        #region 提交列表
        /// <summary>
        /// 病区床号区间(床位代码)内病人的待提交医嘱(新开、退回)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCommit(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedBeginNO, string p_strBedEndNO, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID)
        {
            return s_lngGetCommitOrders(" and bd.code_chr >= ? and bd.code_chr <= ?", new object[] { p_strAreaID, p_strHjalririaID, p_strBedBeginNO ?? "", p_strBedEndNO ?? "" }, out p_objCommitOrderArr);
        }

        /// <summary>
        /// 病区所列床位(床位ID, 逗号分隔; 空时全部)病人的待提交医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCommit(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDs, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strAreaID, p_strHjalririaID };
            foreach (string strID in (p_strBedIDs ?? "").Split(','))
            {
                if (strID.Trim() != "") lstValue.Add(strID.Trim().Trim('\''));
            }
            string strWhere = lstValue.Count > 2 ? " and a.curbedid_chr in (" + clsIpdDoctorQuery.s_strMarks(lstValue.Count - 2) + ")" : "";
            return s_lngGetCommitOrders(strWhere, lstValue.ToArray(), out p_objCommitOrderArr);
        }

        private static long s_lngGetCommitOrders(string p_strWhere, object[] p_objValues, out clsCommitOrder[] p_objCommitOrderArr)
        {
            p_objCommitOrderArr = new clsCommitOrder[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsIpdOrderSql.c_strOrderSelect + @"
 where a.curareaid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status_int in (0, 7)" + p_strWhere + @"
 order by bd.code_chr, a.recipeno_int, a.orderid_chr", out dtbResult, p_objValues);
            if (lngRes > 0)
            {
                p_objCommitOrderArr = new clsCommitOrder[dtbResult.Rows.Count];
                for (int i = 0; i < p_objCommitOrderArr.Length; i++)
                {
                    p_objCommitOrderArr[i] = new clsCommitOrder();
                    clsIpdOrderSql.s_mthFillOrder(dtbResult.Rows[i], p_objCommitOrderArr[i]);
                }
            }
            return lngRes;
        }
        #endregion

        #region 出院医嘱与出院诊断
        /// <summary>
        /// 开出院(死亡)医嘱: 需要时先停病人全部在用长嘱, 再新增该医嘱, 记下出院诊断
        /// </summary>
        [AutoComplete]
        public long m_lngMethod4Complete3(IPrincipal p_objPrincipal, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, clsBIHOrder p_objOrder, string p_strHandlersID, string p_strHandlers, bool m_blnAuto, Dictionary<int, decimal> p_gDicDef, clsOutHosCertificateVO m_objOutHosCertificateVO, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strEmpID, string p_strEmpName, string p_strHjalririaID)
        {
            long lngRes;
            if (m_blnAuto)
            {
                // 无在用长嘱(返回 -1)不算失败
                lngRes = m_lngStopAllOrderByRegID(p_objPrincipal, objPatient.m_strRegisterID, p_strHandlersID, p_strHandlers, p_gDicDef, p_strHjalririaID);
                if (lngRes == 0) return 0;
            }
            string strID;
            lngRes = m_lngAddNewOrder(p_objPrincipal, out strID, p_objOrder, p_enmHjalriria, objPatient, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            return m_lngUpdateOutHosCertificate3(p_objPrincipal, objPatient.m_strRegisterID, p_lstDiag, p_blnIsSpecial, p_strHandlersID, m_objOutHosCertificateVO, p_strEmpID, p_strEmpName, p_strHjalririaID);
        }

        /// <summary>
        /// 记下出院诊断(t_opr_bih_outdiagnose, 按顺序, 编码与名称; 原有的换掉), 住院登记的出院诊断为各诊断名称
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOutHosCertificate3(IPrincipal p_objPrincipal, string p_strRegisterID, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, string p_strHandlersID, clsOutHosCertificateVO m_objOutHosCertificateVO, string p_strEmpID, string p_strEmpName, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_outdiagnose where registerid_chr = ? and hjalririaid_chr = ?", p_strRegisterID, p_strHjalririaID);
            List<string> lstName = new List<string>();
            int intSeq = 0;
            foreach (KeyValuePair<string, string> kv in p_lstDiag ?? new List<KeyValuePair<string, string>>())
            {
                if (lngRes <= 0) return lngRes;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_outdiagnose (registerid_chr, seq_int, icdcode_chr, diagnose_vchr, creatorid_chr, create_dat, hjalririaid_chr)
values (?, ?, ?, ?, ?, sysdate, ?)", p_strRegisterID, ++intSeq, kv.Key, kv.Value, p_strEmpID, p_strHjalririaID);
                lstName.Add(kv.Value);
            }
            if (lngRes <= 0) return lngRes;
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set outdiagnose_vchr = ? where registerid_chr = ? and hjalririaid_chr = ?",
                string.Join("；", lstName.ToArray()), p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 改病人的(入院)诊断与其 ICD-10
        /// </summary>
        [AutoComplete]
        public long m_lngChangePatientDiagnoseByRegisterID(IPrincipal p_objPrincipal, string strRegisterId, string strIcdCode, string strDiagnose, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_register
   set diagnose_vchr = ?, icd10diagid_vchr = ?, icd10diagtext_vchr = ?
 where registerid_chr = ?
   and hjalririaid_chr = ?", strDiagnose, strIcdCode, strDiagnose, strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记是否为单病种: 记在病种质控标志的单病种上
        /// </summary>
        [AutoComplete]
        public long m_lngAddSingleDiseases(string strRegisterID, bool blnType, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_qualitycontrol set singledisease_int = ? where registerid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, blnType ? 1 : 0, strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_bih_qualitycontrol (registerid_chr, singledisease_int, hjalririaid_chr) values (?, ?, ?)",
                    strRegisterID, blnType ? 1 : 0, p_strHjalririaID);
            }
            return lngRes;
        }
        #endregion

        #region 检查申请单
        /// <summary>
        /// 检查申请单(t_opr_bih_checkrequisition): PD 时新增申请单(objReqVo 为 clsBIHCheckRequisitionVO); 否则作废医嘱(objReqVo 为 clsBIHOrder)的申请单, name 为作废人
        /// </summary>
        [AutoComplete]
        public long AddorDelete(IPrincipal p_objPrincipal, object objReqVo, bool PD, string name, string p_strHjalririaID)
        {
            if (!PD)
            {
                clsBIHOrder objOrder = objReqVo as clsBIHOrder;
                if (objOrder == null) return -1;
                return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_checkrequisition
   set status_int = 0, deactivedoperatorid_chr = ?, deactiveddate_dat = sysdate
 where orderid_chr = ?
   and hjalririaid_chr = ?", name, objOrder.m_strOrderID, p_strHjalririaID);
            }
            clsBIHCheckRequisitionVO objReq = objReqVo as clsBIHCheckRequisitionVO;
            if (objReq == null) return -1;
            return s_lngAddRequisition(objReq, name, p_strHjalririaID);
        }

        private static long s_lngAddRequisition(clsBIHCheckRequisitionVO objReq, string p_strCreator, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_checkrequisition
  (registerid_chr, orderid_chr, physexam_vchr, casesummary_vchr, admissiondiagnosis_vchr, oldcheckresult_vchr, checkremark_vchr,
   status_int, recorddate_dat, createuserid_chr, createdate_dat, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, 1, ?, ?, sysdate, ?)", objReq.m_strREGISTERID_CHR, objReq.m_strORDERID_CHR, objReq.m_strPHYSEXAM_VCHR, objReq.m_strCASESUMMARY_VCHR,
                objReq.m_strADMISSIONDIAGNOSIS_VCHR, objReq.m_strOldCheckResult_vchr, objReq.m_strCheckRemark_vchr,
                objReq.m_dtmRECORDDATE_DAT == DateTime.MinValue ? DateTime.Now : objReq.m_dtmRECORDDATE_DAT,
                string.IsNullOrEmpty(objReq.m_strCREATEUSERID) ? p_strCreator : objReq.m_strCREATEUSERID, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱的在用检查申请单
        /// </summary>
        [AutoComplete]
        public long Select_EMR_HIS(IPrincipal p_objPrincipal, string orderID, out DataTable dyinfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select registerid_chr, orderid_chr, physexam_vchr, casesummary_vchr, admissiondiagnosis_vchr, oldcheckresult_vchr,
       checkremark_vchr, recorddate_dat, createuserid_chr, createdate_dat
  from t_opr_bih_checkrequisition
 where orderid_chr = ?
   and hjalririaid_chr = ?
   and status_int = 1", out dyinfo, orderID, p_strHjalririaID);
        }

        /// <summary>
        /// 申请单医嘱的病人与检查: 病人姓名、性别、出生日期、住院号、床号、病区, 检查项目(医嘱名称)、部位、开单医生与时间
        /// </summary>
        [AutoComplete]
        public long Selectt_patientandstudyinfo(IPrincipal p_objPrincipal, string orderID, out DataTable dyinfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.lastname_vchr, p.sex_chr, p.birth_dat, r.inpatientid_chr, bd.code_chr as bedcode, ar.deptname_vchr as areaname,
       o.name_vchr, o.partid_vchr, o.creator_chr, o.createdate_dat
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed bd on bd.bedid_chr = o.curbedid_chr and bd.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_deptdesc ar on ar.deptid_chr = o.curareaid_chr and ar.hjalririaid_chr = o.hjalririaid_chr
 where o.orderid_chr = ?
   and o.hjalririaid_chr = ?", out dyinfo, orderID, p_strHjalririaID);
        }
        #endregion

        #region 特殊药品登记
        /// <summary>
        /// 医嘱字典项目是否特殊(麻醉、精神、毒性)药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpecialMed(IPrincipal p_objPrincipal, string p_strOrderdicid, out bool p_blnSpcecialMed, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(1) as cnt
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?
   and ('T' in (upper(m.isanaesthesia_chr), upper(m.ischlorpromazine_chr), upper(m.ispoison_chr))
        or '1' in (m.isanaesthesia_chr, m.ischlorpromazine_chr, m.ispoison_chr))", out dtbResult, p_strOrderdicid, p_strHjalririaID);
            p_blnSpcecialMed = lngRes > 0 && clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["cnt"]) > 0;
            return lngRes;
        }

        /// <summary>
        /// 特殊用药登记(t_opr_bih_specialmedregister): 新登记的序号取自序列 seq_specialmedregister, 医嘱保存后由 m_lngUpdateSpecialOrder 记上医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngAddSpecialMedRegister(IPrincipal p_objPrincipal, clsSpecialMedRegister_VO p_SMRvo, out long p_lngSeriesID, string p_strHjalririaID)
        {
            p_lngSeriesID = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_specialmedregister.nextval as id from dual", out dtbResult);
            if (lngRes <= 0) return lngRes;
            p_lngSeriesID = Convert.ToInt64(dtbResult.Rows[0]["id"]);
            return s_lngInsertSpecialMedRegister(p_SMRvo, p_lngSeriesID, p_strHjalririaID);
        }

        private static long s_lngInsertSpecialMedRegister(clsSpecialMedRegister_VO v, long p_lngSeriesID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_specialmedregister
  (seriesid_int, patientid_chr, inpatientid_chr, lastname_vchr, sex_chr, age_vchr, bedcode_chr, createareaid_chr, createareaname_vchr,
   diagnose_vchr, medname_vchr, medandreason_vchr, usemedtype_chr, allergic_chr, agreeuse_chr, expertname_vchr, doctorid_vchr,
   doctorname_vchr, doctorno_chr, specimen_vchr, bacteria_vchr, temperature_vchr, wbc_vchr, neu_vchr, crp_vchr, pct_vchr, others_vchr,
   create_dat, status_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 1, ?)", p_lngSeriesID, v.m_strPATIENTID_CHR,
                v.m_strINPATIENTID_CHR, v.m_strLASTNAME_VCHR, v.m_strSEX_CHR, v.m_strAGE_VCHR, v.m_strBEDCODE_CHR, v.m_strCREATEAREAID_CHR,
                v.m_strCREATEAREANAME_VCHR, v.m_strDIAGNOSE_VCHR, v.m_strMEDNAME_VCHR, v.m_strMEDANDREASON_VCHR, v.m_intUSEMEDTYPE_CHR,
                v.m_intALLERGIC_CHR, v.m_intAGREEUSE_CHR, v.m_strEXPERTNAME_VCHR, v.m_strDOCTORID_VCHR, v.m_strDOCTORNAME_VCHR, v.m_strDOCTORNO_CHR,
                v.m_strSPECIMEN_VCHR, v.m_strBACTERIA_VCHR, v.m_strTEMPERATURE_VCHR, v.m_strWBC_VCHR, v.m_strNEU_VCHR, v.m_strCRP_VCHR,
                v.m_strPCT_VCHR, v.m_strOTHERS_VCHR, p_strHjalririaID);
        }

        /// <summary>
        /// 特殊用药登记记上所开的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSpecialOrder(IPrincipal p_objPrincipal, long p_lngSeriesID, string p_lngOrderID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_specialmedregister set orderid_chr = ? where seriesid_int = ? and hjalririaid_chr = ?",
                p_lngOrderID, p_lngSeriesID, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱删除时其特殊用药登记作废(status_int 0)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteSpecialMed(IPrincipal p_objPrincipal, string[] m_strOrderID, string p_strHjalririaID)
        {
            if (m_strOrderID == null || m_strOrderID.Length == 0) return 1;
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(m_strOrderID);
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_specialmedregister set status_int = 0 where hjalririaid_chr = ? and orderid_chr in ("
                + clsIpdDoctorQuery.s_strMarks(m_strOrderID.Length) + ")", lstValue.ToArray());
        }
        #endregion

        #region 门诊挂号与接诊、适应症、系统设置、临床路径
        /// <summary>
        /// 住院病人今天以前最近的门诊挂号(t_opr_patientregister, 有效 flag_int 1): recorddate_dat 为挂号时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetMZGHInfo(string RegisterID, string m_strHJALRIRIAID_CHR, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select g.registerid_chr, g.registerno_chr, g.recorddate_dat, g.diagdept_chr, g.diagdoctor_chr
  from t_opr_bih_register r
  join t_opr_patientregister g on g.patientid_chr = r.patientid_chr and g.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ?
   and r.hjalririaid_chr = ?
   and nvl(g.flag_int, 1) = 1
 order by g.recorddate_dat desc", out dtResult, RegisterID, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 住院病人今天门诊挂号的接诊记录(门诊病历 t_opr_outpatientrecipe 今天的); 医院编码(参数 9902)只是调用方的区分
        /// </summary>
        [AutoComplete]
        public long m_lngGetMZBLInfo(string RegisterID, string m_strHJALRIRIACode, string m_strHJALRIRIAID_CHR, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.casehisid_chr, c.recorddate_dat, c.diagdr_chr
  from t_opr_bih_register r
  join t_opr_outpatientrecipe c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ?
   and r.hjalririaid_chr = ?
   and c.recorddate_dat >= trunc(sysdate)", out dtResult, RegisterID, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医嘱收费项目的医保适应类别(t_bse_chargeitem.inpinsurancetype_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetShiying(IPrincipal p_objPrincipal, string strOrderID, string strItemID, out string strShiying, string p_strHjalririaID)
        {
            strShiying = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select inpinsurancetype_vchr from t_bse_chargeitem where itemid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, strItemID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) strShiying = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "inpinsurancetype_vchr");
            return lngRes;
        }

        /// <summary>
        /// 系统设置(t_sys_setting): 设置号以 strEx 开头的
        /// </summary>
        [AutoComplete]
        public long m_mthGetSysConfig(IPrincipal p_objPrincipal, out DataTable dt, string strEx, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select setid_chr, setstatus_int from t_sys_setting where hjalririaid_chr = ? and setid_chr like ? order by setid_chr",
                out dt, p_strHjalririaID, (strEx ?? "") + "%");
        }

        /// <summary>
        /// 医嘱的药品是否须皮试: 交 clsBIHOrderServiceNoTransation_Svc.m_mthGegCheckByID(按医嘱的字典项目)
        /// </summary>
        [AutoComplete]
        public long m_mthGegCheckByID(IPrincipal p_objPrincipal, string m_strORDERID_CHR, out bool m_blHave, bool m_blSumit, string p_strHjalririaID)
        {
            m_blHave = false;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select orderdicid_chr from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?", out dtbResult, m_strORDERID_CHR, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0) return lngRes;
            return new clsBIHOrderServiceNoTransation_Svc().m_mthGegCheckByID(p_objPrincipal, clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "orderdicid_chr"), out m_blHave, p_strHjalririaID);
        }

        /// <summary>
        /// 病人在路径中的当前阶段(t_opr_cp_executeprocess 当前 nowflag_int 1)及阶段说明(t_cp_node)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpNowNodePatient(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strCpId, out int p_intNowNode, out string p_strNodeDec, string p_strHjalririaID)
        {
            p_intNowNode = 0;
            p_strNodeDec = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.node_int, n.nodedec_vchr
  from t_opr_cp_executeprocess e
  left join t_cp_node n on n.cpid_vchr = e.cpid_vchr and n.node_int = e.node_int and n.hjalririaid_chr = e.hjalririaid_chr
 where e.registerid_chr = ?
   and e.cpid_vchr = ?
   and e.hjalririaid_chr = ?
   and e.nowflag_int = 1", out dtbResult, p_strRegisterId, p_strCpId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_intNowNode = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["node_int"]);
                p_strNodeDec = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "nodedec_vchr");
            }
            return lngRes;
        }

        /// <summary>
        /// 病人入临床路径(t_opr_cp_patient), 理由与状态为入径说明
        /// </summary>
        [AutoComplete]
        public long m_lngInsertAdmissionDiag(clsCpPatient_VO objExeProVO, string m_strReason, string m_strStatus, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_patient (registerid_chr, patientid_chr, cpid_vchr, doctorid_chr, deptid_chr, incp_dat, isvariation_int, isdropout_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?)", objExeProVO.strRegisterID, objExeProVO.strPatientID, objExeProVO.strCpID, objExeProVO.strDoctorID, objExeProVO.strDeptID,
                objExeProVO.dtmInCp, objExeProVO.intIsVariation, objExeProVO.intIsDropOut, p_strHjalririaID);
        }
        #endregion
    }
}
