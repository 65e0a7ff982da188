using System;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 手工录入报告的保存(253 Inf_clsHandInputReport_Serv): 报告 t_opr_lis_app_report(状态 LisReportStatus: 1 初始 2 已录入 3 已审核),
    /// 检验结果 t_opr_lis_check_result(新结果 status_int 1, 被替换的置 0), 标本状态 t_opr_lis_sample(5 已录入 6 已审核)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsHandInputReport_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 保存(p_blnIsConfirm 为 false)或审核(true)一张临床申请单的报告与改变了的结果
        /// </summary>
        [AutoComplete]
        public long m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, string p_strHjalririaID, clsLISAppInfo_VO p_objAppInfo, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnCritical)
        {
            long lngRes = 1;
            if (p_objLisResultArr != null)
            {
                foreach (clsLISCheckResult_VO objResult in p_objLisResultArr)
                {
                    lngRes = m_lngSaveResult(p_strApplicationID, p_strHjalririaID, objResult);
                    if (lngRes <= 0)
                    {
                        throw new Exception("保存检验结果失败: " + objResult.m_strCHECK_ITEM_ID_CHR);
                    }
                }
            }
            LisReportStatus enuStatus = p_blnIsConfirm ? LisReportStatus.Commited : LisReportStatus.ProcessingResult;
            if (p_objReportInfo != null)
            {
                string strOperator = p_objReportInfo.m_strOPERATOR_ID_CHR;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_app_report
   set modify_dat = localtimestamp, operator_id_chr = ?, reportor_id_chr = nvl(reportor_id_chr, ?), report_dat = nvl(report_dat, localtimestamp),
       summary_vchr = ?, xml_summary_vchr = ?, annotation_vchr = ?, xml_annotation_vchr = ?, status_int = ?,
       confirmer_id_chr = case when ? = 3 then ? else confirmer_id_chr end, confirm_dat = case when ? = 3 then localtimestamp else confirm_dat end,
       custom_group_id_chr = coalesce(nullif(?, ''), custom_group_id_chr)
 where application_id_chr = ? and hjalririaid_chr = ?", strOperator, strOperator, p_objReportInfo.m_strSUMMARY_VCHR, p_objReportInfo.m_strXML_SUMMARY_VCHR,
                    p_objReportInfo.m_strANNOTATION_VCHR, p_objReportInfo.m_strXML_ANNOTATION_VCHR, (int)enuStatus, (int)enuStatus,
                    string.IsNullOrEmpty(p_objReportInfo.m_strCONFIRMER_ID_CHR) ? strOperator : p_objReportInfo.m_strCONFIRMER_ID_CHR, (int)enuStatus,
                    p_objReportInfo.m_strCUSTOM_GROUP_ID_CHR ?? "", p_strApplicationID, p_strHjalririaID);
            }
            else
            {
                lngRes = m_lngSetStatus(p_strApplicationID, p_strHjalririaID, enuStatus);
            }
            if (lngRes > 0)
            {
                lngRes = m_lngSetSampleStatus(p_strApplicationID, p_strHjalririaID, p_blnIsConfirm ? LisSampleStatus.Commited : LisSampleStatus.ProcessingResult);
            }
            return lngRes;
        }

        /// <summary>
        /// 自动匹配(设置 4024)到申请单元的申请: 申请单的检验内容与标本类型、其申请单元(p_blnDelete 时先去掉原有的)及各单元里属于
        /// p_strCheckItemIDArr 的项目(字典里没有的自定义单元取全部这些项目), 再同临床申请单保存报告与结果
        /// </summary>
        [AutoComplete]
        public long m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, clsLISAppInfo_VO p_objLISAppInfo, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, int p_intAutoMatchAlgorithm, string[] p_strApplyUnitIDArr, string[] p_strCheckItemIDArr, string[] p_strDevItemIDArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnDelete, bool p_blnCritical, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (p_blnDelete)
            {
                clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_check_item where application_id_chr = ? and hjalririaid_chr = ?", p_strApplicationID, p_strHjalririaID);
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_apply_unit where application_id_chr = ? and hjalririaid_chr = ?", p_strApplicationID, p_strHjalririaID);
            }
            if (lngRes > 0 && p_objLISAppInfo != null)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_application set check_content_vchr = ?, sample_type_id_chr = coalesce(nullif(?, ''), sample_type_id_chr), modify_dat = localtimestamp
 where application_id_chr = ? and hjalririaid_chr = ?", p_objLISAppInfo.m_strCHECK_CONTENT_VCHR, p_objLISAppInfo.m_strSAMPLE_TYPE_ID_CHR, p_strApplicationID, p_strHjalririaID);
            }
            for (int i = 0; lngRes > 0 && i < p_strApplyUnitIDArr.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_apply_unit (application_id_chr, apply_unit_id_chr, hjalririaid_chr) values (?, ?, ?) on conflict do nothing",
                    p_strApplicationID, p_strApplyUnitIDArr[i], p_strHjalririaID);
                for (int j = 0; lngRes > 0 && j < p_strCheckItemIDArr.Length; j++)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_app_check_item (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, unit_print_seq_int, item_print_seq_int, is_print_chr)
select ?, ?, i.check_item_id_chr, i.hjalririaid_chr, ?, nvl(d.print_seq_int, ?), nvl(d.is_print_chr, '1')
  from t_bse_lis_check_item i
  left join t_aid_lis_apply_unit_detail d on d.apply_unit_id_chr = ? and d.check_item_id_chr = i.check_item_id_chr and d.hjalririaid_chr = i.hjalririaid_chr
 where i.check_item_id_chr = ? and i.hjalririaid_chr = ?
   and (d.apply_unit_id_chr is not null or not exists (select 1 from t_aid_lis_apply_unit_detail x where x.apply_unit_id_chr = ? and x.hjalririaid_chr = i.hjalririaid_chr))
on conflict do nothing", p_strApplicationID, p_strApplyUnitIDArr[i], i + 1, j + 1, p_strApplyUnitIDArr[i], p_strCheckItemIDArr[j], p_strHjalririaID, p_strApplyUnitIDArr[i]);
                }
            }
            if (lngRes <= 0)
            {
                throw new Exception("保存自动匹配的申请单元失败: " + p_strApplicationID);
            }
            return m_lngSaveLisReportAndCheckResult(p_strApplicationID, p_blnIsConfirm, p_strHjalririaID, p_objLISAppInfo, p_objReportInfo, p_objLisResultArr, p_objDevRelationArr, p_blnCritical);
        }

        /// <summary>
        /// 一个项目的新结果:旧的当前结果置 0,新结果置 1
        /// </summary>
        private static long m_lngSaveResult(string p_strApplicationID, string p_strHjalririaID, clsLISCheckResult_VO p_objResult)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_check_result set status_int = 0
 where application_id_chr = ? and apply_unit_id_chr = ? and check_item_id_chr = ? and hjalririaid_chr = ? and status_int = 1",
                p_strApplicationID, p_objResult.m_strAPPLY_UNIT_ID_CHR, p_objResult.m_strCHECK_ITEM_ID_CHR, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            decimal decMin, decMax;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_check_result
  (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, modify_dat, status_int, check_item_name_vchr,
   check_item_english_name_vchr, result_vchr, result2_vchr, raw_result_vchr, unit_vchr, refrange_vchr, min_val_dec, max_val_dec,
   abnormal_flag_chr, resulttype_chr, deviceid_chr, device_check_item_name_vchr, graph_format_name_vchr, test_methods_vchr)
values (?, ?, ?, ?, clock_timestamp(), 1, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_strApplicationID, p_objResult.m_strAPPLY_UNIT_ID_CHR, p_objResult.m_strCHECK_ITEM_ID_CHR, p_strHjalririaID,
                p_objResult.m_strCHECK_ITEM_NAME_VCHR, p_objResult.m_strCHECK_ITEM_ENGLISH_NAME_VCHR, p_objResult.m_strRESULT_VCHR,
                p_objResult.m_strRESULT2_VCHR, p_objResult.m_strDevice_Result_Vchr, p_objResult.m_strUNIT_VCHR, p_objResult.m_strREFRANGE_VCHR,
                decimal.TryParse(p_objResult.m_strMIN_VAL_DEC, out decMin) ? (object)decMin : null,
                decimal.TryParse(p_objResult.m_strMAX_VAL_DEC, out decMax) ? (object)decMax : null,
                p_objResult.m_strABNORMAL_FLAG_CHR, p_objResult.m_strRESULT_TYPE, null, p_objResult.m_strDevice_check_item_id_chr,
                p_objResult.m_strGRAPH_FORMAT_NAME_VCHR, p_objResult.m_strCHECKMETHOD_NAME_VCHR);
        }

        private static long m_lngSetStatus(string p_strApplicationID, string p_strHjalririaID, LisReportStatus p_enuStatus)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_app_report
   set status_int = ?, modify_dat = localtimestamp,
       confirmer_id_chr = case when ? = 3 then confirmer_id_chr end, confirm_dat = case when ? = 3 then localtimestamp end
 where application_id_chr = ? and hjalririaid_chr = ?", (int)p_enuStatus, (int)p_enuStatus, (int)p_enuStatus, p_strApplicationID, p_strHjalririaID);
        }

        private static long m_lngSetSampleStatus(string p_strApplicationID, string p_strHjalririaID, LisSampleStatus p_enuStatus)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set status_int = ?, modify_dat = localtimestamp
 where sample_id_chr in (select sample_id_chr from t_opr_lis_app_sample_relation where application_id_chr = ? and hjalririaid_chr = ?)
   and hjalririaid_chr = ? and status_int >= 3", (int)p_enuStatus, p_strApplicationID, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 审核已录入的多张报告
        /// </summary>
        [AutoComplete]
        public long m_lngToExamineLisReport(string[] p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[][] p_objDevRelationArr)
        {
            long lngRes = 1;
            foreach (string strAppID in p_strApplicationID)
            {
                if (string.IsNullOrEmpty(strAppID))
                {
                    continue;
                }
                lngRes = m_lngSetStatus(strAppID, p_strHjalririaID, LisReportStatus.Commited);
                if (lngRes > 0)
                {
                    lngRes = m_lngSetSampleStatus(strAppID, p_strHjalririaID, LisSampleStatus.Commited);
                }
                if (lngRes <= 0)
                {
                    throw new Exception("审核失败: " + strAppID);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取消审核:报告回到已录入
        /// </summary>
        [AutoComplete]
        public long m_lngUndoLisReport(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, clsLISAppReportInfo_VO p_objReportInfo)
        {
            long lngRes = m_lngSetStatus(p_strApplicationID, p_strHjalririaID, LisReportStatus.ProcessingResult);
            if (lngRes > 0)
            {
                lngRes = m_lngSetSampleStatus(p_strApplicationID, p_strHjalririaID, LisSampleStatus.ProcessingResult);
            }
            return lngRes;
        }

        /// <summary>
        /// 作废已审核的报告: 报告与申请单置为无效
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLoseValidity(string p_strApplicationID, string p_strEmpID, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_lis_app_report set status_int = ?, operator_id_chr = ?, modify_dat = localtimestamp where application_id_chr = ? and hjalririaid_chr = ?",
                (int)LisReportStatus.Invalid, p_strEmpID, p_strApplicationID, p_strHjalririaID);
            return lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute("update t_opr_lis_application set pstatus_int = 0, operator_id_chr = ? where application_id_chr = ? and hjalririaid_chr = ?",
                p_strEmpID, p_strApplicationID, p_strHjalririaID);
        }

        /// <summary>
        /// 修改申请单: 改了的申请单(检验内容、标本类型、急诊、备注)、标本的病人信息、报告备注与解释;
        /// p_blnNeedUpdateDevRelation 时申请单的仪器样本换为所给的。p_objAppTraces 与 p_enuReportStatus 不参与
        /// </summary>
        [AutoComplete]
        public long m_lngModifyLISAppInfo(string p_strAPPLICATION_ID_CHR, string p_strHjalririaID, clsLISAppInfo_VO p_objAppInfo, clsLISSampleInfo_VO p_objSampleInfo, clsLISAppReportInfo_VO p_objReportInof, bool p_blnNeedUpdateDevRelation, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, clsLISAppUnitTRACES_VO p_objAppTraces, LisReportStatus p_enuReportStatus)
        {
            long lngRes = 1;
            if (p_objAppInfo != null)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_application
   set check_content_vchr = ?, sample_type_id_chr = ?, emergency_int = ?, summary_vchr = ?, app_samplestatus = ?, form_no_chr = ?,
       operator_id_chr = ?, modify_dat = localtimestamp
 where application_id_chr = ? and hjalririaid_chr = ?", p_objAppInfo.m_strCHECK_CONTENT_VCHR, p_objAppInfo.m_strSAMPLE_TYPE_ID_CHR, p_objAppInfo.m_intEMERGENCY_INT,
                    p_objAppInfo.m_strSUMMARY_VCHR, p_objAppInfo.m_strAPP_SAMPLESTATUS, p_objAppInfo.m_strFORM_NO_CHR, p_objAppInfo.m_strOPERATOR_ID_CHR, p_strAPPLICATION_ID_CHR, p_strHjalririaID);
            }
            if (lngRes > 0 && p_objSampleInfo != null)
            {
                DateTime dtmBirth;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample
   set patient_name_vchr = ?, sex_chr = ?, age_chr = ?, birthday_dat = ?, patient_type_chr = ?, patientcardid_chr = ?, inpatientid_chr = ?,
       bedno_chr = ?, appl_deptid_chr = ?, appl_empid_chr = ?, diagnose_vchr = ?, emergency_int = ?, special_int = ?, sample_type_id_chr = ?,
       samplestate_vchr = ?, changesinfoempid_chr = ?, modify_dat = localtimestamp
 where sample_id_chr in (select sample_id_chr from t_opr_lis_app_sample_relation where application_id_chr = ? and hjalririaid_chr = ?) and hjalririaid_chr = ?",
                    p_objSampleInfo.m_strPATIENT_NAME_VCHR, p_objSampleInfo.m_strSEX_CHR, p_objSampleInfo.m_strAGE_CHR,
                    DateTime.TryParse(p_objSampleInfo.m_strBirthDate, out dtmBirth) ? (object)dtmBirth : null, ((int)p_objSampleInfo.m_enuPatientType).ToString(),
                    p_objSampleInfo.m_strPATIENTCARDID_CHR, p_objSampleInfo.m_strINPATIENTID_CHR, p_objSampleInfo.m_strBEDNO_CHR, p_objSampleInfo.m_strAPPL_DEPTID_CHR,
                    p_objSampleInfo.m_strAPPL_EMPID_CHR, p_objSampleInfo.m_strDIAGNOSE_VCHR, p_objSampleInfo.m_intEMERGENCY_INT, p_objSampleInfo.m_intSPECIAL_INT,
                    p_objSampleInfo.m_strSAMPLE_TYPE_ID_CHR, p_objSampleInfo.m_strSAMPLESTATE_VCHR, p_objSampleInfo.m_strCHANGESINFOEMPID_CHR,
                    p_strAPPLICATION_ID_CHR, p_strHjalririaID, p_strHjalririaID);
            }
            if (lngRes > 0 && p_objReportInof != null)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_app_report set summary_vchr = ?, annotation_vchr = ?, operator_id_chr = ?, modify_dat = localtimestamp
 where application_id_chr = ? and hjalririaid_chr = ?", p_objReportInof.m_strSUMMARY_VCHR, p_objReportInof.m_strANNOTATION_VCHR, p_objReportInof.m_strOPERATOR_ID_CHR,
                    p_strAPPLICATION_ID_CHR, p_strHjalririaID);
            }
            if (lngRes > 0 && p_blnNeedUpdateDevRelation)
            {
                lngRes = new clsLIS_Svc().m_lngUpdateAppDevRelationInfo(p_strAPPLICATION_ID_CHR, p_strHjalririaID, p_objAppDevRelationArr);
            }
            if (lngRes <= 0)
            {
                throw new Exception("修改申请单失败: " + p_strAPPLICATION_ID_CHR);
            }
            return lngRes;
        }

        /// <summary>
        /// 关联病人: 申请单标本的病人换为所给的病人
        /// </summary>
        [AutoComplete]
        public long m_lngAssociatedPatient(string p_strApplicationID, string p_strEmpID, string p_strHjalririaID, clsPatient_VO p_objPatientVO)
        {
            DateTime dtmBirth;
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample
   set patientid_chr = ?, patientcardid_chr = ?, inpatientid_chr = ?, patient_name_vchr = ?, sex_chr = ?, age_chr = ?, birthday_dat = ?,
       changesinfoempid_chr = ?, modify_dat = localtimestamp
 where sample_id_chr in (select sample_id_chr from t_opr_lis_app_sample_relation where application_id_chr = ? and hjalririaid_chr = ?) and hjalririaid_chr = ?",
                p_objPatientVO.m_strPATIENTID_CHR, p_objPatientVO.m_strPatientCardID, p_objPatientVO.m_strINPATIENTID_CHR, p_objPatientVO.m_strLASTNAME_VCHR,
                p_objPatientVO.m_strSEX_CHR, p_objPatientVO.m_strAge, DateTime.TryParse(p_objPatientVO.m_strBIRTH_DAT, out dtmBirth) ? (object)dtmBirth : null,
                p_strEmpID, p_strApplicationID, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 从申请单删除一个申请单元(及其项目与结果), 检验内容改为所给的
        /// </summary>
        [AutoComplete]
        public long m_lngDelApplicationAppUnit(string p_strApplicationID, string p_strAppUnitID, string p_strAppCheckContent, string p_strOperatorID, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strTable in new[] { "t_opr_lis_check_result", "t_opr_lis_app_check_item", "t_opr_lis_app_apply_unit" })
            {
                lngRes = lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where application_id_chr = ? and apply_unit_id_chr = ? and hjalririaid_chr = ?",
                    p_strApplicationID, p_strAppUnitID, p_strHjalririaID);
            }
            return lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute("update t_opr_lis_application set check_content_vchr = ?, operator_id_chr = ? where application_id_chr = ? and hjalririaid_chr = ?",
                p_strAppCheckContent, p_strOperatorID, p_strApplicationID, p_strHjalririaID);
        }

        /// <summary>
        /// 从申请单删除一个检验项目(及其结果)
        /// </summary>
        [AutoComplete]
        public long m_lngDelApplicationAppCheckItem(string strApplicationID, string strAppliItemId, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_check_result where application_id_chr = ? and check_item_id_chr = ? and hjalririaid_chr = ?",
                strApplicationID, strAppliItemId, p_strHjalririaID);
            return lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_app_check_item where application_id_chr = ? and check_item_id_chr = ? and hjalririaid_chr = ?",
                strApplicationID, strAppliItemId, p_strHjalririaID);
        }

        /// <summary>
        /// 从仪器结果中删去这些申请单所绑定的仪器样本的结果(lis_device_test_result, 按仪器、样本号及检验日)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdataDeviceLisResult(string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objDevRelationArr)
        {
            long lngRes = 1;
            foreach (clsLISAppDeviceRelation_VO objRelation in p_objDevRelationArr ?? new clsLISAppDeviceRelation_VO[0])
            {
                DateTime dtmCheck;
                bool blnDate = DateTime.TryParse(objRelation.m_strCHECK_DAT, out dtmCheck);
                lngRes = clsParameterSqlTool.s_lngExecute(@"delete from lis_device_test_result where device_id_chr = ? and device_sample_id_chr = ?
   and (? = 0 or (check_dat >= ? and check_dat < ?))", objRelation.m_strDEVICEID_CHR, objRelation.m_strDEVICE_SAMPLEID_CHR, blnDate ? 1 : 0,
                    dtmCheck.Date, dtmCheck.Date.AddDays(1));
                if (lngRes <= 0)
                {
                    throw new Exception("删除仪器结果失败: " + objRelation.m_strDEVICEID_CHR + " " + objRelation.m_strDEVICE_SAMPLEID_CHR);
                }
            }
            return lngRes;
        }
    }
}
