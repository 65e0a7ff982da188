using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Scheduling.Svc
{
    /// <summary>
    /// 手术申请修改(Inf_clsRequisitionModifySvc): 申请单表 t_ana_requisition (主键 registerid_chr, opendate_dat, hjalririaid_chr),
    /// 科室高值耗材表 t_ana_highcapital (主键 deptid_vchr, highcaptial_vchr, hjalririaid_chr)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRequisitionModifySvc : clsMiddleTierBase
    {
        #region 申请单
        /// <summary>
        /// 新增申请单: 无开单时间时取当前时间, 无登记号时以住院号/病人ID代之
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            // 麻醉记录(013 clsAnaesthesiaRecordDomain 经基类 clsRecordDomain 交到此服务)按麻醉ID整体存放
            if (p_objRecordContent is clsAnaesthesiaRecord)
            {
                return clsAnaRecordStore.s_lngSaveRecord((clsAnaesthesiaRecord)p_objRecordContent, p_strHjalririaId);
            }
            clsOperationRequisition objReq = p_objRecordContent as clsOperationRequisition;
            if (objReq == null)
            {
                return -1;
            }
            if (objReq.m_dtmOpenDate == DateTime.MinValue)
            {
                objReq.m_dtmOpenDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            if (string.IsNullOrEmpty(objReq.m_strRegisterID))
            {
                objReq.m_strRegisterID = string.IsNullOrEmpty(objReq.m_strInPatientID) ? objReq.m_strPatientID : objReq.m_strInPatientID;
            }
            long lngAff = 0;
            if (m_lngSaveSigns(objReq, p_strHjalririaId) <= 0)
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_requisition (registerid_chr, opendate_dat, hjalririaid_chr, patientid_chr, inpatientid_chr,
       status_int, deptid_chr, patientname_vchr, sex_vchr, age_vchr, bedno_vchr, diagnose_vchr, operationname_vchr,
       anamode_vchr, operationdate_dat, applydate_dat, roomid_chr, sequence_vchr, emergency_int, remark_vchr, specialcase_vchr, signsequence_int, anaesthesiaid_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", out lngAff, m_objRequisitionValues(objReq, p_strHjalririaId));
        }

        /// <summary>
        /// 新增申请单并带回其麻醉ID(013 麻醉记录单未排班开始手术时先为病人开的单)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord(ref clsOperationRequisition p_objRecordContent, string p_strHjalririaId)
        {
            return m_lngAddNewRecord((clsRecordContentBase)p_objRecordContent, p_strHjalririaId);
        }

        /// <summary>
        /// 修改申请单(按登记号、开单时间): 表中尚无该单(新开未存, 状态 3)时新增
        /// </summary>
        [AutoComplete]
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            if (p_objRecordContent is clsAnaesthesiaRecord)
            {
                return m_lngAddNewRecord(p_objRecordContent, p_strHjalririaId);
            }
            clsOperationRequisition objReq = p_objRecordContent as clsOperationRequisition;
            if (objReq == null)
            {
                return -1;
            }
            if (objReq.m_dtmOpenDate == DateTime.MinValue || string.IsNullOrEmpty(objReq.m_strRegisterID))
            {
                return m_lngAddNewRecord(objReq, p_strHjalririaId);
            }
            if (m_lngSaveSigns(objReq, p_strHjalririaId) <= 0)
            {
                return -1;
            }
            object[] objValues = m_objRequisitionValues(objReq, p_strHjalririaId);
            // 更新列依次为 patientid_chr .. signsequence_int (其中 specialcase_vchr 在 remark_vchr 之后), 之后为主键
            object[] objUpdate = new object[objValues.Length];
            Array.Copy(objValues, 3, objUpdate, 0, objValues.Length - 4);
            objUpdate[objValues.Length - 4] = objValues[objValues.Length - 1];
            objUpdate[objValues.Length - 3] = objValues[0];
            objUpdate[objValues.Length - 2] = objValues[1];
            objUpdate[objValues.Length - 1] = objValues[2];
            long lngAff = 0;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_requisition set patientid_chr = ?, inpatientid_chr = ?, status_int = ?, deptid_chr = ?,
       patientname_vchr = ?, sex_vchr = ?, age_vchr = ?, bedno_vchr = ?, diagnose_vchr = ?, operationname_vchr = ?, anamode_vchr = ?,
       operationdate_dat = ?, applydate_dat = ?, roomid_chr = ?, sequence_vchr = ?, emergency_int = ?, remark_vchr = ?, specialcase_vchr = ?, signsequence_int = ?,
       anaesthesiaid_int = nvl(anaesthesiaid_int, ?)
 where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?", out lngAff, objUpdate);
            if (lngRes > 0 && lngAff == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_requisition (registerid_chr, opendate_dat, hjalririaid_chr, patientid_chr, inpatientid_chr,
       status_int, deptid_chr, patientname_vchr, sex_vchr, age_vchr, bedno_vchr, diagnose_vchr, operationname_vchr,
       anamode_vchr, operationdate_dat, applydate_dat, roomid_chr, sequence_vchr, emergency_int, remark_vchr, specialcase_vchr, signsequence_int, anaesthesiaid_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", out lngAff, objValues);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除申请单(按登记号、开单时间)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            if (p_objRecordContent == null)
            {
                return -1;
            }
            long lngAff = 0;
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_requisition where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?", out lngAff,
                p_objRecordContent.m_strRegisterID, p_objRecordContent.m_dtmOpenDate, p_strHjalririaId);
        }

        /// <summary>
        /// 更新申请单状态(审批: 1): 按病人ID与开单时间
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId)
        {
            long lngAff = 0;
            return clsParameterSqlTool.s_lngExecute("update t_ana_requisition set status_int = ? where patientid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?", out lngAff,
                p_intStatus, p_strPatientID, p_dtmOpenDate, p_strHjalririaId);
        }

        /// <summary>
        /// 提交申请单: 状态置为已审核(1)
        /// </summary>
        [AutoComplete]
        public long m_lngCommit(List<clsOperationRequisition> p_lstOperation, string p_strOperatorID, string p_strHjalririaId)
        {
            long lngRes = 1;
            if (p_lstOperation == null)
            {
                return -1;
            }
            foreach (clsOperationRequisition objReq in p_lstOperation)
            {
                long lngAff = 0;
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_requisition set status_int = 1 where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?", out lngAff,
                    objReq.m_strRegisterID, objReq.m_dtmOpenDate, p_strHjalririaId);
                if (lngRes <= 0)
                {
                    break;
                }
                objReq.m_intStatus = 1;
            }
            return lngRes;
        }

        /// <summary>
        /// 取消提交: 状态回到已保存(0)
        /// </summary>
        [AutoComplete]
        public long m_lngUnCommit(List<clsOperationRequisition> p_lstOperation, string p_strOperatorID, string p_strHjalririaId)
        {
            long lngRes = 1;
            if (p_lstOperation == null)
            {
                return -1;
            }
            foreach (clsOperationRequisition objReq in p_lstOperation)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_requisition set status_int = 0 where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?",
                    objReq.m_strRegisterID, objReq.m_dtmOpenDate, p_strHjalririaId);
                if (lngRes <= 0)
                {
                    break;
                }
                objReq.m_intStatus = 0;
            }
            return lngRes;
        }

        private static object[] m_objRequisitionValues(clsOperationRequisition p_objReq, string p_strHjalririaId)
        {
            return new object[] {
                p_objReq.m_strRegisterID, p_objReq.m_dtmOpenDate, p_strHjalririaId, p_objReq.m_strPatientID, p_objReq.m_strInPatientID,
                p_objReq.m_intStatus, p_objReq.m_strDeptID, p_objReq.m_strPatientname_vchr, p_objReq.m_strSex_vchr, p_objReq.m_strAge_vchr,
                p_objReq.m_strBedno_vchr, p_objReq.m_strDiagnose, p_objReq.m_strOperationName, p_objReq.m_strAnaMode,
                clsAnaRecordStore.s_objDate(p_objReq.m_dtmOperationDate), clsAnaRecordStore.s_objDate(p_objReq.m_dtmApplyOperationDate), p_objReq.m_strOperationRoomID,
                p_objReq.m_strSequence, p_objReq.m_intEmergency, p_objReq.m_strRemark, p_objReq.m_strSpecialCase, p_objReq.m_intSignSequence, p_objReq.m_intAnaesthesiaID };
        }

        /// <summary>
        /// 存申请单的签名者: 无签名序号时取新号(seq_ana_sign), 该序号下原有签名换为当前的; 无麻醉ID时取新号(seq_ana_anaesthesiaid)
        /// </summary>
        private static long m_lngSaveSigns(clsOperationRequisition p_objReq, string p_strHjalririaId)
        {
            long lngRes = 1;
            DataTable dtbSeq = null;
            if (p_objReq.m_intAnaesthesiaID <= 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_anaesthesiaid.nextval as seqid from dual", out dtbSeq);
                if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
                {
                    return -1;
                }
                p_objReq.m_intAnaesthesiaID = Convert.ToInt32(dtbSeq.Rows[0][0]);
            }
            if (p_objReq.objSignerArr == null)
            {
                return lngRes;
            }
            if (p_objReq.m_intSignSequence <= 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_sign.nextval as seqid from dual", out dtbSeq);
                if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
                {
                    return -1;
                }
                p_objReq.m_intSignSequence = Convert.ToInt64(dtbSeq.Rows[0][0]);
            }
            lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_sign where sequenceid_int = ? and hjalririaid_chr = ?", p_objReq.m_intSignSequence, p_strHjalririaId);
            foreach (jalmeDor.Emr.ValueObject.clsEmrSigns_VO objSign in p_objReq.objSignerArr)
            {
                if (lngRes <= 0)
                {
                    break;
                }
                if (objSign == null || objSign.objEmployee == null || string.IsNullOrEmpty(objSign.objEmployee.m_strEMPID_CHR))
                {
                    continue;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_sign (sequenceid_int, hjalririaid_chr, tag_chr, employeeid_chr, employeename_chr)
select ?, ?, ?, ?, ? from dual
 where not exists (select 1 from t_ana_sign where sequenceid_int = ? and hjalririaid_chr = ? and tag_chr = ? and employeeid_chr = ?)",
                    p_objReq.m_intSignSequence, p_strHjalririaId, objSign.controlName, objSign.objEmployee.m_strEMPID_CHR, objSign.objEmployee.m_strLASTNAME_VCHR,
                    p_objReq.m_intSignSequence, p_strHjalririaId, objSign.controlName, objSign.objEmployee.m_strEMPID_CHR);
            }
            return lngRes;
        }
        #endregion

        #region 科室高值耗材
        /// <summary>
        /// 新增科室高值耗材: p_lsltDeptid 每项为 {科室ID, 科室名称}
        /// </summary>
        [AutoComplete]
        public long m_lngSaveHighCapticl(List<string[]> p_lsltDeptid, string p_strCaptial, string p_steEmpid, string p_strCaptialCode, string p_strHjalririaId)
        {
            long lngRes = 0;
            if (p_lsltDeptid == null || string.IsNullOrEmpty(p_strCaptial))
            {
                return -1;
            }
            DateTime dtmNow = DateTime.Now;
            foreach (string[] strDept in p_lsltDeptid)
            {
                long lngAff = 0;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_highcapital (deptid_vchr, highcaptial_vchr, hjalririaid_chr, highcaptialcode_vchr, empid_chr, createdate_dat)
values (?, ?, ?, ?, ?, ?)", out lngAff, strDept[0], p_strCaptial, p_strHjalririaId, p_strCaptialCode, p_steEmpid, dtmNow);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改科室高值耗材: 以原科室ID、原耗材名称找到原记录, 改为新科室、新名称
        /// </summary>
        [AutoComplete]
        public long m_lngModdifyHighCaptial(string p_strDeptid_New, string p_strCaptial_New, string p_strEmpdi_New, string p_strDeptid, string p_strCaptial, string p_strHjalririaId)
        {
            long lngAff = 0;
            return clsParameterSqlTool.s_lngExecute(@"update t_ana_highcapital set deptid_vchr = ?, highcaptial_vchr = ?, empid_chr = ?
 where deptid_vchr = ? and highcaptial_vchr = ? and hjalririaid_chr = ?", out lngAff,
                p_strDeptid_New, p_strCaptial_New, p_strEmpdi_New, p_strDeptid, p_strCaptial, p_strHjalririaId);
        }

        /// <summary>
        /// 删除科室高值耗材
        /// </summary>
        [AutoComplete]
        public long m_lngDelHighCapital(string p_strDeptid, string p_strCaptial, string p_strHjalririaId)
        {
            long lngAff = 0;
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_highcapital where deptid_vchr = ? and highcaptial_vchr = ? and hjalririaid_chr = ?", out lngAff,
                p_strDeptid, p_strCaptial, p_strHjalririaId);
        }
        #endregion

        /// <summary>
        /// 确认接收所给申请(receive_int = 1)
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmReceive(clsOperationRequisition[] p_objRequistionArr, string p_strHjalririaId)
        {
            return s_lngSetFlag("receive_int", p_objRequistionArr, p_strHjalririaId);
        }

        /// <summary>
        /// 所给申请的物品已清点(checkequipment_int = 1)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckedEquipment(clsOperationRequisition[] p_objRequistionArr, string p_strHjalririaId)
        {
            return s_lngSetFlag("checkequipment_int", p_objRequistionArr, p_strHjalririaId);
        }

        private static long s_lngSetFlag(string p_strColumn, clsOperationRequisition[] p_objRequistionArr, string p_strHjalririaId)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objRequistionArr != null && i < p_objRequistionArr.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ana_requisition set " + p_strColumn + " = 1 where registerid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?",
                    p_objRequistionArr[i].m_strRegisterID, p_objRequistionArr[i].m_dtmOpenDate, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 手术通知短信: 放入待发短信表(t_ana_sendmessage), 由短信平台取走发送
        /// </summary>
        [AutoComplete]
        public long m_lngMessageInfo(clsAnaSendMessageUseMao p_objMessageInfo, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_sendmessage (hjalririaid_chr, phonenumer_vchr, smscontent_vchr, appdate_dat, status_int, senddate_dat)
values (?, ?, ?, ?, ?, ?)", p_strHjalririaId, p_objMessageInfo.m_strPhonenumer_vchr, p_objMessageInfo.m_strSmscontent_vchr, p_objMessageInfo.m_dtmAppdate,
                p_objMessageInfo.m_intStatus_int, p_objMessageInfo.m_dtmSenddate == DateTime.MinValue ? (object)DBNull.Value : p_objMessageInfo.m_dtmSenddate);
        }
    }
}
