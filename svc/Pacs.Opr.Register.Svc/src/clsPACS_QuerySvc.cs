using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.Base.Common;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// PACS登记查询服务(预约登记界面): 各查询交给 312 的 clsPACS_PbulicQuerySvc
    /// </summary>
    public class clsPACS_QuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private clsPACS_PbulicQuerySvc m_objBll = new clsPACS_PbulicQuerySvc();

        [AutoComplete]
        public long m_lngGetAllCheckCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbCheckCategory)
        {
            return m_objBll.m_lngGetAllCheckCategory(p_objPrincipal, out p_dtbCheckCategory, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllCheckPartByCategoryID(IPrincipal p_objPrincipal, string p_strCategoryID, out DataTable p_dtbCheckPart, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetAllCheckPartByCategoryID(p_objPrincipal, p_strCategoryID, out p_dtbCheckPart, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllCheckPart(string p_strApplyTypeID, out DataTable p_dtbCheckPart, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetAllCheckPart(p_strApplyTypeID, out p_dtbCheckPart, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngQueryPart(IPrincipal p_objPrincipal, string strPartName, string CategoryID, string p_strHjalririaID)
        {
            return m_objBll.m_lngQueryPart(p_objPrincipal, strPartName, CategoryID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngQueryPartByPartName(IPrincipal p_objPrincipal, string strPartName, string CategoryID, string p_strHjalririaID)
        {
            return m_objBll.m_lngQueryPartByPartName(p_objPrincipal, strPartName, CategoryID, p_strHjalririaID);
        }

        /// <summary>
        /// 按状态取检查时间段内的登记(p_bolIsCampare: pstatus_int 大于 p_intStatus, 否则等于), 连同报告提示与状态、
        /// 签名技师和病人来源(申请单附属关系的 sysfrom_int); p_strCategoryID 不为空时只取该检查类别
        /// </summary>
        [AutoComplete]
        public long m_mthGetBookingInfoByPStatus(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_intStatus, DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbBooking, string p_strCategoryID)
        {
            p_dtbBooking = null;
            long lngRes = -1;
            string strSQL = @"select a.order_id_chr, a.modify_dat, a.category_id_chr, a.part_id_chr, a.seq_order_int, a.patient_id_chr,
       a.patient_no_chr, a.dept_id_chr, a.check_date_dat, a.check_flag_int, a.remark_vchr, a.pstatus_int,
       a.app_order_id_chr, a.app_order_flag_int, a.order_no_vchr, a.operator_id_chr, a.dept_name_vchr,
       a.patient_name_vchr, a.doctor_id_chr, a.doctor_name_vchr, a.inpatient_no_chr, a.sex_chr, a.bedno_chr,
       a.age_chr, a.studyuid, a.exposal_times, a.machine_id, a.reportid, a.clinicdianose_vchr, a.hjalririaid_chr,
       a.execdeptid, a.scheprostepid_chr, a.part_vchr, a.techdoctor_name_vchr,
       (select max(b.sysfrom_int) from t_opr_attachrelation b
         where b.attachid_vchr = a.app_order_id_chr and b.hjalririaid_chr = a.hjalririaid_chr) as sysfrom_int,
       c.examineprompt, c.status
  from t_opr_pacs_booking_order a
  left join imagereport c on c.reportid = a.reportid
 where " + (p_bolIsCampare ? "a.pstatus_int > ?" : "a.pstatus_int = ?") + @"
   and a.check_date_dat between ? and ?
   and a.hjalririaid_chr = ?";
            if (!string.IsNullOrEmpty(p_strCategoryID))
            {
                strSQL += " and a.category_id_chr = ?";
            }
            strSQL += " order by a.check_date_dat";
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(string.IsNullOrEmpty(p_strCategoryID) ? 4 : 5, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_dtBegin.Date;
                objParams[2].Value = p_dtEnd.Date;
                objParams[3].Value = p_strHjalririaID;
                if (!string.IsNullOrEmpty(p_strCategoryID))
                {
                    objParams[4].Value = p_strCategoryID;
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking, objParams);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCounterBycheckTypeAndTime(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_status, string strBeginDate, string strEndDate, string p_strCategoryID, out int Count, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetCounterBycheckTypeAndTime(p_objPrincipal, p_bolIsCampare, p_status, strBeginDate, strEndDate, p_strCategoryID, out Count, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetBookingInfo(p_objPrincipal, p_strOrderID, out p_dtbBooking, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetCheckType(IPrincipal p_objPrincipal, out DataTable CheckType, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetCheckType(p_objPrincipal, out CheckType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetCheckTypeIDByName(IPrincipal p_objPrincipal, string p_strCategoryName, out string p_strCategoryID, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetCheckTypeIDByName(p_objPrincipal, p_strCategoryName, out p_strCategoryID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPartName(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetPartName(p_objPrincipal, out PartName, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPartIDByName(IPrincipal p_objPrincipal, string p_strPartName, out string p_strPartID, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetPartIDByName(p_objPrincipal, p_strPartName, out p_strPartID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPASBookingOrderByCondition(IPrincipal p_objPrincipal, string strFromDat, string strToDat, string strCheckpart, string strPatientName, string strCategory, string strCheckNo, string strdept, string strInpatientNo, string strEXAMINEPROMPT, out clsPacsBookingOrder[] p_objResultArr, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetPASBookingOrderByCondition(p_objPrincipal, strFromDat, strToDat, strCheckpart, strPatientName, strCategory, strCheckNo, strdept, strInpatientNo, strEXAMINEPROMPT, out p_objResultArr, p_strHjalririaID);
        }

        [AutoComplete]
        public int m_lngGetMaxBookingOrderByCondition(string strCheckN0, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetMaxBookingOrderByCondition(strCheckN0, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_mthGetApplTypeID(out DataTable objDT, string p_strHjalririaID)
        {
            return m_objBll.m_mthGetApplTypeID(out objDT, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCheckNo(IPrincipal p_objPrincipal, string p_strCheckNo, out string p_STRCount, string p_strHjalririaID)
        {
            return m_objBll.m_lngCheckNo(p_objPrincipal, p_strCheckNo, out p_STRCount, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetdeptdescData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetdeptdescData(p_objPrincipal, out PartName, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetDoctorBYdeptData(p_objPrincipal, out PartName, p_strDeptID, p_blnHasPrescriptionRight, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetCheckNoByNameSexAge(IPrincipal p_objPrincipal, out string p_strCheckNo, string p_strPName, string p_strSex, string p_strAge, string p_strPATIENT_CarID_CHR, string p_strINPATIENT_NO_CHR, string p_strCategoryID, out bool p_blnIsNew, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetCheckNoByNameSexAge(p_objPrincipal, out p_strCheckNo, p_strPName, p_strSex, p_strAge, p_strPATIENT_CarID_CHR, p_strINPATIENT_NO_CHR, p_strCategoryID, out p_blnIsNew, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetData(string p_strSQL, ref DataTable p_dtRecords)
        {
            return m_objBll.m_lngGetData(p_strSQL, ref p_dtRecords);
        }

        [AutoComplete]
        public long m_lngGetInfoByPatientcard(IPrincipal p_objPrincipal, string p_strPATIENTCARDID_CHR, out string p_strPATIENTID_CHR, out string p_strISSUE_DATE, string p_strHjalririaID)
        {
            return m_objBll.m_lngGetInfoByPatientcard(p_objPrincipal, p_strPATIENTCARDID_CHR, out p_strPATIENTID_CHR, out p_strISSUE_DATE, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetMachinesInfoByCategoryName(string p_strCategoryName, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_objBll.m_lngGetMachinesInfoByCategoryName(p_strCategoryName, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 医院标识: 医院信息的简码(shortcode_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHospId(out string p_strHospId, string p_strHjalririaID)
        {
            p_strHospId = string.Empty;
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters("select t.shortcode_vchr from t_bse_hjalririainfo t where t.hjalririaid_chr = ?", ref dtResult, objParams);
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_strHospId = dtResult.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetApplyInfo(DateTime fromDate, DateTime toDate, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            return m_objBll.m_lngGetApplyInfo(fromDate, toDate, typeID, p_strHjalririaID, out rs);
        }

        [AutoComplete]
        public long m_lngGetApplyInfo_pn(DateTime fromDate, DateTime toDate, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            return m_objBll.m_lngGetApplyInfo_pn(fromDate, toDate, typeID, p_strHjalririaID, out rs);
        }

        [AutoComplete]
        public long m_lngGetApplyInfo(string p_strStartDate, string p_strEndDate, string p_strCardID, string p_strName, string p_strInPatientID, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            return m_objBll.m_lngGetApplyInfo(p_strStartDate, p_strEndDate, p_strCardID, p_strName, p_strInPatientID, typeID, p_strHjalririaID, out rs);
        }

        [AutoComplete]
        public bool m_blnIsRefund(string p_strID, string p_strHjalririaID)
        {
            return m_objBll.m_blnIsRefund(p_strID, p_strHjalririaID);
        }

        [AutoComplete]
        public bool m_blnIsGreenPatient(string orderID, string p_strHjalririaID)
        {
            return m_objBll.m_blnIsGreenPatient(orderID, p_strHjalririaID);
        }

        [AutoComplete]
        public bool m_blnIsGreenPatientPay(string p_applyID, string p_strHjalririaID)
        {
            return m_objBll.m_blnIsGreenPatientPay(p_applyID, p_strHjalririaID);
        }

        [AutoComplete]
        public bool m_blnIsGreenPatienPay(int p_intSysfrom, string p_strSourceitemID, string p_strHjalririaID)
        {
            return m_objBll.m_blnIsGreenPatienPay(p_intSysfrom, p_strSourceitemID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetScheprostepId(out string p_strScheprostepId)
        {
            return m_objBll.m_lngGetScheprostepId(out p_strScheprostepId);
        }

        /// <summary>
        /// 护士(登记的护士选择): 本院在职、无处方权的人员: empno_chr, lastname_vchr, pycode_chr, wbcode_vchr, empid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseData(IPrincipal p_objPrincipal, out DataTable p_dtbNurse, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empno_chr, e.lastname_vchr, e.pycode_chr, e.wbcode_vchr, e.empid_chr
  from t_bse_employee e
 where e.hjalririaid_chr = ? and e.status_int = 1 and nvl(e.hasprescriptionright_chr, '0') <> '1'
 order by e.empno_chr", out p_dtbNurse, p_strHjalririaID);
        }

        /// <summary>
        /// 病人: p_intType 1 按诊疗卡号, 2 按住院号, 3 按病人ID, 其余按姓名: patientid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, homephone_vchr,
        /// homeaddress_vchr, idcard_chr, patientcardid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientInfo(string p_strCondition, int p_intType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strCondition = p_intType == 1 ? "c.patientcardid_chr = ?" : p_intType == 2 ? "p.inpatientid_chr = ?" : p_intType == 3 ? "p.patientid_chr = ?" : "p.lastname_vchr = ?";
            return clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.inpatientid_chr, p.homephone_vchr, p.homeaddress_vchr, p.idcard_chr,
       c.patientcardid_chr
  from t_bse_patient p
  left join t_bse_patientcard c on c.patientid_chr = p.patientid_chr and c.hjalririaid_chr = p.hjalririaid_chr
 where " + strCondition + @" and p.hjalririaid_chr = ?
 order by p.patientid_chr", out p_dtbResult, p_strCondition, p_strHjalririaID);
        }
    }
}
