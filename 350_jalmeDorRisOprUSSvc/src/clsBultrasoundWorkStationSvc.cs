using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.US.Svc
{
    /// <summary>
    /// 类名：clsBultrasoundWorkStationSvc
    /// 描述：超声工作站修改数据库的服务类(报告的新增、修改、提交、审核、删除，BI-RADS 结果，医师常用设置，图像剪切区域)。
    /// 由 [ComImport("Ris.Opr.US.Svc.dll", "jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationSvc")] 调用(Inf_clsBultrasoundWorkStationSvc)；
    /// 报告读回走 clsBultrasoundWorkStationQuerySvc。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsBultrasoundWorkStationSvc : clsMiddleTierBase
    {
        #region 报告
        private const string c_strInsertReport = @"insert into t_ris_us_report
  (reportid_chr, otherid_chr, checkdate_dat, checkroom_chr, applyid_chr, applydepartment_chr, applydeptid_chr,
   applydoctor_chr, applydoctorid_chr, applydate_dat, applypurpose_chr, sourcetype_chr, patientcardid_chr,
   patientid_chr, inpatientid_chr, inhjalririanumber_chr, bedno_chr, patientname_chr, gender_chr, age_chr,
   address_chr, telephone_chr, checkpart_chr, previoushistory_chr, clinicaldiagnosis_chr, operationfindings_chr,
   remark_chr, chargedetail_chr, ultrasoundfindings_chr, ultrasoundprompts_chr, heartsetting_int, heartnumber_int,
   positivenumber_int, reportdoctorid_chr, reportdoctor_chr, reportdate_dat, area_chr, m_modelsetting_chr,
   b_modelsetting_chr, functionsetting_chr, dopplersetting_chr, execdeptid_chr, status_int, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)";

        private const string c_strUpdateReport = @"update t_ris_us_report
   set otherid_chr = ?, checkdate_dat = ?, checkroom_chr = ?, applyid_chr = ?, applydepartment_chr = ?,
       applydeptid_chr = ?, applydoctor_chr = ?, applydoctorid_chr = ?, applydate_dat = ?, applypurpose_chr = ?,
       sourcetype_chr = ?, patientcardid_chr = ?, patientid_chr = ?, inpatientid_chr = ?, inhjalririanumber_chr = ?,
       bedno_chr = ?, patientname_chr = ?, gender_chr = ?, age_chr = ?, address_chr = ?, telephone_chr = ?,
       checkpart_chr = ?, previoushistory_chr = ?, clinicaldiagnosis_chr = ?, operationfindings_chr = ?,
       remark_chr = ?, chargedetail_chr = ?, ultrasoundfindings_chr = ?, ultrasoundprompts_chr = ?,
       heartsetting_int = ?, heartnumber_int = ?, positivenumber_int = ?, reportdoctorid_chr = ?,
       reportdoctor_chr = ?, reportdate_dat = ?, area_chr = ?, m_modelsetting_chr = ?, b_modelsetting_chr = ?,
       functionsetting_chr = ?, dopplersetting_chr = ?, execdeptid_chr = ?
 where reportid_chr = ? and hjalririaid_chr = ?";

        /// <summary>
        /// 方法说明: 报告的各列值(从 otherid_chr 到 execdeptid_chr，顺序同上面两句 SQL)。
        /// </summary>
        private static List<object> m_lstReportValues(clsUltraSoundReport p_objReport, DateTime p_dtmNow)
        {
            List<object> lstValues = new List<object>();
            lstValues.Add(p_objReport.m_strOtherID);
            lstValues.Add(p_objReport.m_dtmCheckDate > DateTime.MinValue ? p_objReport.m_dtmCheckDate : p_dtmNow);
            lstValues.Add(p_objReport.m_strCheckRoom);
            lstValues.Add(p_objReport.m_strApplyID);
            lstValues.Add(p_objReport.m_strDepName);
            lstValues.Add(p_objReport.m_strDeptID);
            lstValues.Add(p_objReport.m_strApplyDoctor);
            lstValues.Add(p_objReport.m_strApplyDoctorID);
            lstValues.Add(m_objDate(p_objReport.m_dtmApplyDate));
            lstValues.Add(p_objReport.m_strApplyPurpose);
            lstValues.Add(p_objReport.m_strSourceType);
            lstValues.Add(p_objReport.m_strPatientCardID);
            lstValues.Add(p_objReport.m_strPatientID);
            lstValues.Add(p_objReport.m_strInPatientID);
            lstValues.Add(p_objReport.m_strInhjalririaNumber);
            lstValues.Add(p_objReport.m_strBedNo);
            lstValues.Add(p_objReport.m_strPatientName);
            lstValues.Add(p_objReport.m_strSex);
            lstValues.Add(p_objReport.m_strAge);
            lstValues.Add(p_objReport.m_strAddress);
            lstValues.Add(p_objReport.m_strTelephone);
            lstValues.Add(p_objReport.m_strCheckPart);
            lstValues.Add(p_objReport.m_strPreviousHistory);
            lstValues.Add(p_objReport.m_strClinicalDiano);
            lstValues.Add(p_objReport.m_strOperationFindings);
            lstValues.Add(p_objReport.m_strRemark);
            lstValues.Add(p_objReport.m_strChargeDetail);
            lstValues.Add(p_objReport.m_strUltrasoundFindings);
            lstValues.Add(p_objReport.m_strUltrasoundPrompts);
            lstValues.Add(p_objReport.m_intHeartSetting);
            lstValues.Add(p_objReport.m_intHeartNumber);
            lstValues.Add(p_objReport.m_intPositiveNumber);
            lstValues.Add(p_objReport.m_strReportDoctorID);
            lstValues.Add(p_objReport.m_strReportDoctor);
            lstValues.Add(m_objDate(p_objReport.m_dtmReportDate));
            lstValues.Add(p_objReport.m_strArea);
            lstValues.Add(p_objReport.m_objM_ModelSetting == null ? null : p_objReport.m_objM_ModelSetting.ToString());
            lstValues.Add(p_objReport.m_objB_ModelSetting == null ? null : p_objReport.m_objB_ModelSetting.ToString());
            lstValues.Add(p_objReport.m_objFunctionSetting == null ? null : p_objReport.m_objFunctionSetting.ToString());
            lstValues.Add(p_objReport.m_objDopplerSetting == null ? null : p_objReport.m_objDopplerSetting.ToString());
            lstValues.Add(p_objReport.m_strExecDeptID);
            return lstValues;
        }

        /// <summary>未填的日期(DateTime.MinValue)存空</summary>
        private static object m_objDate(DateTime p_dtmValue)
        {
            return p_dtmValue > DateTime.MinValue ? (object)p_dtmValue : null;
        }

        private static string m_strHjalriria(clsUltraSoundReport p_objReport, string p_strHjalririaID)
        {
            return string.IsNullOrEmpty(p_strHjalririaID) ? p_objReport.m_strHjalririaID : p_strHjalririaID;
        }

        /// <summary>
        /// 方法说明: 新增一份报告(状态 0 保存)。超声号为空时按当天序号生成；报告对应的申请单置为已登记(status_int 1)。
        /// </summary>
        private long m_lngInsertReport(clsUltraSoundReport p_objReport, string p_strApplyID, string p_strHjalririaID, out string p_strReportID)
        {
            p_strReportID = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_ris_usreportid.nextval as reportid from dual", out dtbResult);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            string strReportID = dtbResult.Rows[0]["reportid"].ToString().Trim().PadLeft(10, '0');
            if (string.IsNullOrEmpty(p_objReport.m_strOtherID))
            {
                string strOtherID;
                new clsBultrasoundWorkStationQuerySvc().m_lngGetBultraSoundID(p_strHjalririaID, out strOtherID);
                p_objReport.m_strOtherID = strOtherID;
            }
            DateTime dtmNow = new clsHRPTableService().m_mthGetDateCurrentTimeByDataBase();
            List<object> lstValues = m_lstReportValues(p_objReport, dtmNow);
            lstValues[3] = p_strApplyID;
            lstValues.Insert(0, strReportID);
            lstValues.Add(p_strHjalririaID);
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute(c_strInsertReport, out lngAffected, lstValues.ToArray());
            if (lngRes <= 0 || lngAffected <= 0)
            {
                return -1;
            }
            if (!string.IsNullOrEmpty(p_strApplyID))
            {
                clsParameterSqlTool.s_lngExecute("update ar_common_apply set status_int = 1 where applyid = ? and hjalririaid_chr = ?", p_strApplyID, p_strHjalririaID);
            }
            p_strReportID = strReportID;
            return 1;
        }

        /// <summary>
        /// 方法说明: 新增报告(351 超声工作站(无采集卡)的保存)。
        /// 参数说明：p_objReport-报告(医院ID取 m_strHjalririaID)，p_strReportID-新报告ID。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(clsUltraSoundReport p_objReport, out string p_strReportID)
        {
            return m_lngCreateNewReport(p_objReport, out p_strReportID, p_objReport.m_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 新增报告。
        /// 参数说明：p_objReport-报告，p_strReportID-新报告ID，p_strHjalririaID-医院ID。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngCreateNewReport(clsUltraSoundReport p_objReport, out string p_strReportID, string p_strHjalririaID)
        {
            p_strReportID = string.Empty;
            try
            {
                string strHjalririaID = m_strHjalriria(p_objReport, p_strHjalririaID);
                return m_lngInsertReport(p_objReport, p_objReport.m_strApplyID, strHjalririaID, out p_strReportID);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>
        /// 方法说明: 影像技师生成报告模式：同一病人同日的几张申请单各生成一份报告(同一超声号、同一内容)。
        /// 参数说明：p_lstApplyID-申请单ID(第一张为主申请)，p_strReportID-主申请的报告ID。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngCreateNewReport(List<string> p_lstApplyID, clsUltraSoundReport p_objReport, out string p_strReportID, string p_strHjalririaID)
        {
            p_strReportID = string.Empty;
            try
            {
                if (p_lstApplyID == null || p_lstApplyID.Count == 0)
                {
                    return m_lngCreateNewReport(p_objReport, out p_strReportID, p_strHjalririaID);
                }
                string strHjalririaID = m_strHjalriria(p_objReport, p_strHjalririaID);
                foreach (string strApplyID in p_lstApplyID)
                {
                    string strReportID;
                    if (m_lngInsertReport(p_objReport, strApplyID, strHjalririaID, out strReportID) <= 0)
                    {
                        return -1;
                    }
                    if (string.IsNullOrEmpty(p_strReportID))
                    {
                        p_strReportID = strReportID;
                    }
                }
                return 1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>
        /// 方法说明: 修改报告内容(状态不变)。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngModify(clsUltraSoundReport p_objReport, string p_strHjalririaID)
        {
            try
            {
                DateTime dtmNow = new clsHRPTableService().m_mthGetDateCurrentTimeByDataBase();
                List<object> lstValues = m_lstReportValues(p_objReport, dtmNow);
                lstValues.Add(p_objReport.m_strReportID);
                lstValues.Add(m_strHjalriria(p_objReport, p_strHjalririaID));
                long lngAffected;
                long lngRes = clsParameterSqlTool.s_lngExecute(c_strUpdateReport, out lngAffected, lstValues.ToArray());
                return lngRes > 0 && lngAffected > 0 ? 1 : -1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>改一份报告的状态; 影响行数 &gt;0 才算成功</summary>
        private static long m_lngSetStatus(string p_strSql, params object[] p_objValues)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(p_strSql, out lngAffected, p_objValues);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 方法说明: 提交报告(状态 1)，报告日期未填时取当前时间。
        /// </summary>
        [AutoComplete]
        public long m_lngCommit(string p_strReportID, string p_strHjalririaID)
        {
            DateTime dtmNow = new clsHRPTableService().m_mthGetDateCurrentTimeByDataBase();
            return m_lngSetStatus("update t_ris_us_report set status_int = 1, reportdate_dat = nvl(reportdate_dat, ?) where reportid_chr = ? and hjalririaid_chr = ?",
                dtmNow, p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 审核报告(状态 2)。
        /// </summary>
        [AutoComplete]
        public long m_lngAuditBSReport(string p_strReportID, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_us_report set status_int = 2 where reportid_chr = ? and hjalririaid_chr = ?",
                p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 方法说明: 删除报告(状态 -1，查询只取 status_int &gt;= 0 的报告)；其申请单回到未登记(status_int 0)。
        /// </summary>
        [AutoComplete]
        public long m_lngDelete(string p_strReportID, string p_strHjalririaID)
        {
            long lngRes = m_lngSetStatus("update t_ris_us_report set status_int = -1 where reportid_chr = ? and hjalririaid_chr = ?",
                p_strReportID, p_strHjalririaID);
            if (lngRes > 0)
            {
                clsParameterSqlTool.s_lngExecute(@"update ar_common_apply set status_int = 0
 where hjalririaid_chr = ?
   and applyid = (select r.applyid_chr from t_ris_us_report r where r.reportid_chr = ? and r.hjalririaid_chr = ?)",
                    p_strHjalririaID, p_strReportID, p_strHjalririaID);
            }
            return lngRes;
        }
        #endregion

        #region 报告的 BI-RADS 分级 (t_ris_bi_radsreport，m_lngGetReportBI_RADS 读 status_int = 0 的行)
        [AutoComplete]
        public long m_lngAddReportBI_RADS(string p_strReportID, string p_strPatientID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID)
        {
            return m_lngSetStatus(@"insert into t_ris_bi_radsreport (reportid_chr, patientid_chr, leftbi_rads_vchr, rightbi_rads_vchr, status_int, hjalririaid_chr)
values (?, ?, ?, ?, 0, ?)", p_strReportID, p_strPatientID, p_strLeftBI_RADS, p_strRightBI_RADS, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngEditReportBI_RADS(string p_strReportID, string p_strLeftBI_RADS, string p_strRightBI_RADS, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_bi_radsreport set leftbi_rads_vchr = ?, rightbi_rads_vchr = ? where status_int = 0 and reportid_chr = ? and hjalririaid_chr = ?",
                p_strLeftBI_RADS, p_strRightBI_RADS, p_strReportID, p_strHjalririaID);
        }
        #endregion

        #region 超声医师常用设置 (t_ris_workstationdefault)
        private const string c_strUpdateDefault = @"update t_ris_workstationdefault
   set empno_vchr = ?, empname_vchr = ?, deptid_vchr = ?,
       deptname_vchr = nvl(?, (select d.deptname_vchr from t_bse_deptdesc d where d.deptid_chr = ? and d.hjalririaid_chr = ?)),
       defaultpart_vchr = ?, defaultsex_vchr = ?, videocardindex_int = ?, videocardname_vchr = ?, modify_date = sysdate
 where empid_vchr = ? and hjalririaid_chr = ?";

        private const string c_strInsertDefault = @"insert into t_ris_workstationdefault
  (empno_vchr, empname_vchr, deptid_vchr, deptname_vchr, defaultpart_vchr, defaultsex_vchr, videocardindex_int,
   videocardname_vchr, modify_date, empid_vchr, hjalririaid_chr)
values (?, ?, ?, nvl(?, (select d.deptname_vchr from t_bse_deptdesc d where d.deptid_chr = ? and d.hjalririaid_chr = ?)),
        ?, ?, ?, ?, sysdate, ?, ?)";

        /// <summary>一位医师的设置各值, 顺序同上面两句 SQL</summary>
        private static object[] m_objDefaultValues(clsRis_DefaultItemVO p_objVO, string p_strDeptID, string p_strDeptName, string p_strHjalririaID)
        {
            return new object[]
            {
                p_objVO.m_strEmpNO, p_objVO.m_strEmpName, p_strDeptID,
                string.IsNullOrEmpty(p_strDeptName) ? null : p_strDeptName, p_strDeptID, p_strHjalririaID,
                p_objVO.m_strCheckPartID, p_objVO.m_intDefaultPatSex.ToString(), p_objVO.m_intDefaultVideoCardIndex,
                p_objVO.m_strDefaultVideoCardName, p_objVO.m_strEmpID, p_strHjalririaID
            };
        }

        /// <summary>有该医师的行则改，没有则加</summary>
        private static long m_lngSaveDefault(clsRis_DefaultItemVO p_objVO, string p_strDeptID, string p_strDeptName, string p_strHjalririaID, bool p_blnUpdate, bool p_blnInsert)
        {
            if (p_objVO == null || string.IsNullOrEmpty(p_objVO.m_strEmpID))
            {
                return -1;
            }
            object[] objValues = m_objDefaultValues(p_objVO, p_strDeptID, p_strDeptName, p_strHjalririaID);
            long lngAffected = 0;
            long lngRes = 1;
            if (p_blnUpdate)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(c_strUpdateDefault, out lngAffected, objValues);
                if (lngRes > 0 && lngAffected > 0)
                {
                    return 1;
                }
            }
            if (lngRes > 0 && p_blnInsert)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(c_strInsertDefault, out lngAffected, objValues);
            }
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        /// <summary>
        /// 方法说明: 保存工作站登录医师的默认设置(默认科室 m_strDefaultDeptID、部位、性别、采集模式)。
        /// </summary>
        [AutoComplete]
        public long m_lngSaveBultraSoundWorkStationDefaultInfo(clsRis_DefaultItemVO p_objDefaultVO, string p_strHjalririaID)
        {
            return m_lngSaveDefault(p_objDefaultVO, p_objDefaultVO == null ? null : p_objDefaultVO.m_strDefaultDeptID,
                p_objDefaultVO == null ? null : p_objDefaultVO.m_strDefaultDeptName, p_strHjalririaID, true, true);
        }

        /// <summary>
        /// 方法说明: 超声医师常用设置(2341)新增一位医师的设置(科室 m_strDeptID)。
        /// </summary>
        [AutoComplete]
        public long m_lngAddRisDefaultConfig(clsRis_DefaultItemVO p_objData, string p_strHjalririaID)
        {
            return m_lngSaveDefault(p_objData, p_objData == null ? null : p_objData.m_strDeptID,
                p_objData == null ? null : p_objData.m_strDeptName, p_strHjalririaID, false, true);
        }

        /// <summary>
        /// 方法说明: 超声医师常用设置(2341)修改一位医师的设置。
        /// </summary>
        [AutoComplete]
        public long m_lngEditRisDefaultConfig(clsRis_DefaultItemVO p_objData, string p_strHjalririaID)
        {
            return m_lngSaveDefault(p_objData, p_objData == null ? null : p_objData.m_strDeptID,
                p_objData == null ? null : p_objData.m_strDeptName, p_strHjalririaID, true, false);
        }

        /// <summary>工作站上改默认检查部位</summary>
        [AutoComplete]
        public long m_lngUpdateDefaultPart(string p_strEmpID, string p_strPartID, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_workstationdefault set defaultpart_vchr = ?, modify_date = sysdate where empid_vchr = ? and hjalririaid_chr = ?",
                p_strPartID, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>工作站上改默认采集模式</summary>
        [AutoComplete]
        public long m_lngUpdateDefaultCaptureType(string p_strEmpID, int p_intVideoTypeIndex, string p_strVideoType, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_workstationdefault set videocardindex_int = ?, videocardname_vchr = ?, modify_date = sysdate where empid_vchr = ? and hjalririaid_chr = ?",
                p_intVideoTypeIndex, p_strVideoType, p_strEmpID, p_strHjalririaID);
        }

        /// <summary>工作站上改默认性别</summary>
        [AutoComplete]
        public long m_lngUpdateDefaultSex(string p_strEmpID, int p_intSex, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_workstationdefault set defaultsex_vchr = ?, modify_date = sysdate where empid_vchr = ? and hjalririaid_chr = ?",
                p_intSex.ToString(), p_strEmpID, p_strHjalririaID);
        }
        #endregion

        #region 采集图像的有效区域 (t_ris_croparea，m_lngGetRectCropArea 按机器 MAC 读 validrect_vchr)
        [AutoComplete]
        public long m_lngSaveCropArea(string strMacAddress, string strRectCropArea, string strModifyUserID, string strModifyUserName, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ris_croparea
   set validrect_vchr = ?, modifyuserid_chr = ?, modifyusername_vchr = ?, modify_dat = sysdate
 where macaddress_vchr = ? and hjalririaid_chr = ?", out lngAffected, strRectCropArea, strModifyUserID, strModifyUserName, strMacAddress, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ris_croparea
  (macaddress_vchr, validrect_vchr, modifyuserid_chr, modifyusername_vchr, modify_dat, hjalririaid_chr)
values (?, ?, ?, ?, sysdate, ?)", out lngAffected, strMacAddress, strRectCropArea, strModifyUserID, strModifyUserName, p_strHjalririaID);
            }
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
        #endregion

        #region BI-RADS 分级字典(t_ris_bi_radstype)、部位是否用 BI-RADS(ar_apply_partlist.biradsstatus_int)、报告分级作废; 删除置 status_int 1
        [AutoComplete]
        public long m_lngAddBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_ris_bi_radstype set level_vchr = ?, status_int = 0 where index_int = ? and hjalririaid_chr = ?",
                out lngAffected, p_strLevel, p_intIndex, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                return m_lngSetStatus("insert into t_ris_bi_radstype (index_int, level_vchr, status_int, hjalririaid_chr) values (?, ?, 0, ?)", p_intIndex, p_strLevel, p_strHjalririaID);
            }
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        [AutoComplete]
        public long m_lngUpdateBI_RADSClassification(int p_intIndex, string p_strLevel, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_bi_radstype set level_vchr = ? where index_int = ? and status_int = 0 and hjalririaid_chr = ?", p_strLevel, p_intIndex, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteBI_RADSClassification(int p_intIndex, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_bi_radstype set status_int = 1 where index_int = ? and hjalririaid_chr = ?", p_intIndex, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngEditPartWithBI_RADS(int p_intStatus, string p_strPartID, string p_strHjalririaID)
        {
            return m_lngSetStatus("update ar_apply_partlist set biradsstatus_int = ? where partid = to_number(?) and hjalririaid_chr = ?", p_intStatus, p_strPartID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteReportBI_RADS(string p_strReportID, string p_strHjalririaID)
        {
            return m_lngSetStatus("update t_ris_bi_radsreport set status_int = 1 where status_int = 0 and reportid_chr = ? and hjalririaid_chr = ?", p_strReportID, p_strHjalririaID);
        }
        #endregion

        #region 取消登记: 未提交(status 0)的报告作废, 其申请单回到未登记
        /// <summary>
        /// 检查号(otherid_chr)的未提交报告, p_blnAllCancel 时连同该病人当天其他未提交的报告, 置 -1 并放回其申请单;
        /// 返回所取消的 otherid_chr, applyid_chr。没有可取消的(已提交或不存在)返回 -1 与原因
        /// </summary>
        [AutoComplete]
        public long m_lngCancelRegister(string p_strOtherID, bool p_blnAllCancel, out string p_strMsg, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_strMsg = "";
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.reportid_chr, r.otherid_chr, r.applyid_chr
  from t_ris_us_report r
  join t_ris_us_report o on o.otherid_chr = ? and o.hjalririaid_chr = r.hjalririaid_chr and o.status_int = 0
 where r.hjalririaid_chr = ? and r.status_int = 0
   and (r.reportid_chr = o.reportid_chr or (? = 1 and r.patientid_chr = o.patientid_chr and trunc(r.checkdate_dat) = trunc(o.checkdate_dat)))",
                out p_dtbResult, p_strOtherID, p_strHjalririaID, p_blnAllCancel ? 1 : 0);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            if (p_dtbResult.Rows.Count == 0)
            {
                p_strMsg = "该检查已提交或不存在，不能取消登记";
                return -1;
            }
            foreach (DataRow dr in p_dtbResult.Rows)
            {
                lngRes = m_lngDelete(dr["reportid_chr"].ToString(), p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }
        #endregion

        #region 图像: 重新绑定到报告(t_ris_image), 病理图像与其备注(ar_image), 常用值模板的顺序(templateset.order_no)
        [AutoComplete]
        public long m_lngReBindingPic(string p_strReportId, List<clsRISImageInfo> p_lstImages, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsRISImageInfo objImage in p_lstImages)
            {
                lngRes = m_lngSetStatus("update t_ris_image set reportid_vchr = ? where imageuid_vchr = ? and hjalririaid_chr = ?", p_strReportId, objImage.m_strImageUID, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngSaveImage(string p_strPathologyID, string p_strImageID, byte[] p_bteImageArr, int p_intWidth, int p_intHeight, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update ar_image set imagecontent = ?, width = ?, height = ? where recordid = ? and imageid = ? and hjalririaid_chr = ?",
                out lngAffected, p_bteImageArr, p_intWidth, p_intHeight, p_strPathologyID, p_strImageID, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                return m_lngSetStatus("insert into ar_image (recordid, imageid, imagecontent, width, height, hjalririaid_chr) values (?, ?, ?, ?, ?, ?)",
                    p_strPathologyID, p_strImageID, p_bteImageArr, p_intWidth, p_intHeight, p_strHjalririaID);
            }
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }

        [AutoComplete]
        public long m_mthUpdateRemark_vchrbyID(string p_strRemark_vchr, string p_strRecordid, string p_strControlid, string p_strImageid, string p_strHjalririaID)
        {
            return m_lngSetStatus("update ar_image set remark_vchr = ?, controlid = nvl(?, controlid) where recordid = ? and imageid = ? and hjalririaid_chr = ?",
                p_strRemark_vchr, p_strControlid, p_strRecordid, p_strImageid, p_strHjalririaID);
        }

        /// <summary>
        /// 常用值模板按列表的先后编顺序号(从 1 起), 限该界面的模板
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateOrderNo(string m_strEmployeeID, string m_strFormName, List<string> m_objList, string p_strHjalririaID)
        {
            long lngRes = 1;
            for (int i = 0; i < m_objList.Count; i++)
            {
                lngRes = m_lngSetStatus("update templateset set order_no = ? where set_id = ? and form_id = ? and hjalririaid_chr = ?", i + 1, m_objList[i], m_strFormName, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
