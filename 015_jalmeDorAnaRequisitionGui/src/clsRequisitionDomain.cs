/*
 * Client-side data operations for surgery requisitions. Most methods create a service proxy
 * through clsServiceProxyFactory, pass their arguments on with the global hjalriria ID added last,
 * and return the service's long code along with any out table, list or array. Approval shows a
 * password check dialog once, then writes the same approver signature into each requisition before
 * saving it and updating its status. Doctor lookups keep only those employees of the login's
 * inpatient area whose level starts with "5". The only field is the body-condition table behind
 * M_dtBodyInfo, and no method here reads or writes it.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ana.Base.Gui;

namespace jalmeDor.Ana.Requisition.Gui
{
    /// <summary>
    /// [功能描述]在这里实现申请单数据操作
    /// </summary>
    public class clsRequisitionDomain : clsRecordDomain
    {
        #region  属性
        /// <summary>
        /// Backing store for M_dtBodyInfo. It is set and read only by callers, since
        /// m_lngGetUseBodyInfoDomain returns its table through an out parameter and does not fill
        /// this field.
        /// </summary>
        private System.Data.DataTable m_dtBodyInfo;
        public System.Data.DataTable M_dtBodyInfo
        {
            get { return m_dtBodyInfo; }
            set { m_dtBodyInfo = value; }
        }
        #endregion
        #region 公有方法
        /// <summary>
        /// 功能：获取所有患者的身体状况列表
        /// </summary>
        /// <returns>用户体况列表</returns>
        public long m_lngGetUseBodyInfoDomain(out System.Data.DataTable p_dtResult)
        {
            // The initial 0 is overwritten by the service's return code.
            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            // Every service call in this class passes the global hjalriria ID as its last argument,
            // so results are limited to the current hjalriria.
            lngRes = objOperation.m_lngGetUseBodyInfo(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
        #region 继承父类
        /// <summary>
        /// Both base-class hooks return null. Every method here reaches its services through a
        /// proxy it creates on each call.
        /// </summary>
        protected override jalmeDor.Ana.Base.Interface.clsRecordQuerySvc m_objGetQuerySvc()
        {
            return null;
        }

        protected override jalmeDor.Ana.Base.Interface.clsRecordModifySvc m_objGetModifySvc()
        {
            return null;
        }
        #endregion

        #region 排班审批

        /// <summary>
        /// Approves a batch under a single verified employee. The password dialog runs once before
        /// the loop, so every requisition in the list gets the same approver. If verification does
        /// not pass, the method returns before anything is built or saved. Return codes are
        /// assigned but not checked, so a failed save does not stop the remaining items.
        /// </summary>
        internal void m_mthApprove(List<jalmeDor.Ana.ValueObject.clsOperationRequisition> p_lstOperation)
        {
            string strEmpID = string.Empty;
            string strEmpName = string.Empty;
            // The dialog is shown modally, so the pass flag and employee fields are read only
            // after it closes.
            jalmeDor.Base.Login.frmVerifyEmpByPwd objVerify = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
            objVerify.ShowDialog();
            if (!objVerify.m_BlnIsPass)
            {
                return;
            }
            strEmpID = objVerify.m_StrEmpID;
            strEmpName = objVerify.m_StrEmpName;
            jalmeDor.Ana.Base.CommonInfo.clsPermissionDomain objPer = new jalmeDor.Ana.Base.CommonInfo.clsPermissionDomain();
            jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO objEmp = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO();
            objEmp.m_strEMPID_CHR = strEmpID;
            objEmp.m_strLASTNAME_VCHR = strEmpName;
            // A single signature object is built for the whole batch. m_mthSignApprove either
            // copies its employee into an existing signer or appends this same instance. As a
            // result, requisitions that had no approver entry end up sharing one object.
            jalmeDor.Emr.ValueObject.clsEmrSigns_VO objSings = new jalmeDor.Emr.ValueObject.clsEmrSigns_VO();
            // This control name is the key that m_mthSignApprove matches against existing signers.
            objSings.controlName = "审批医师";
            objSings.objEmployee = objEmp;

            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            foreach (jalmeDor.Ana.ValueObject.clsOperationRequisition objRequisition in p_lstOperation)
            {
                // The signature is attached before m_lngModifyRecord so the saved record carries
                // the approver. The status update then finds the requisition by patient ID and
                // open date and writes status 1 with the approver's ID.
                m_mthSignApprove(objSings, objRequisition);
                lngRes = objOperation.m_lngModifyRecord(objRequisition, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                lngRes = objOperation.m_lngUpdateStatus(objRequisition.m_strPatientID,objRequisition.m_dtmOpenDate,1, strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
        /// <summary>
        /// Inserts the approver signature or updates it in place, keyed by controlName. The first
        /// signer with the same name gets its employee replaced and the method stops there. If
        /// there is no match, the passed object itself is appended. Example: signers ["X", "审批医师"]
        /// keep their count of two and the second one gets the new employee; signers ["X"] grow to
        /// two.
        /// </summary>
        private void m_mthSignApprove(jalmeDor.Emr.ValueObject.clsEmrSigns_VO objApproveSign, jalmeDor.Ana.ValueObject.clsOperationRequisition objRequisition)
        {
            foreach (jalmeDor.Emr.ValueObject.clsEmrSigns_VO objSign in objRequisition.objSignerArr)
            {
                if (objSign.controlName == objApproveSign.controlName)
                {
                    objSign.objEmployee = objApproveSign.objEmployee;
                    return;
                }
            }
            objRequisition.objSignerArr.Add(objApproveSign);
        }

        /// <summary>
        /// 保存实施中的申请单
        /// </summary>
        /// <param name="lstOperation"></param>
        internal void m_mthSaveRequisitions(ICollection<jalmeDor.Ana.ValueObject.clsOperation> lstOperation)
        {
            // Only requisitions whose status is 3 are saved; every other item in the collection is
            // skipped. All saved records share one timestamp taken before the loop. The modify
            // user is the globally logged-in employee, with no verification dialog. An empty
            // collection makes no service calls, and return codes are ignored.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            DateTime dtmModifyDate = DateTime.Now;
            foreach (jalmeDor.Ana.ValueObject.clsOperation obj in lstOperation)
            {
                if (obj.m_objRequisition.m_intStatus == 3)
                {
                    obj.m_objRequisition.m_dtmModifyDate = dtmModifyDate;
                    obj.m_objRequisition.m_strModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    objOperation.m_lngModifyRecord(obj.m_objRequisition, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            objOperation = null;
        }
        #endregion


        /// <summary>
        /// Builds the doctor list for the login's inpatient area: employees whose m_strLEVEL_CHR
        /// begins with "5". For example, "51" is kept and "41" is dropped. The output list is
        /// created before the lookup, so a null result from the lookup still yields an empty list.
        /// lngRes stays 0 whatever the lookup returns.
        /// </summary>
        internal long m_lngGetDoctor(out List<jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO> p_lstDoctor)
        {
            long lngRes = 0;
            p_lstDoctor = new List<jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO>();
            ICollection<jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO> lstEmp = null;
            string strDeptID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID;
            jalmeDor.Ana.Base.CommonInfo.clsAneEmployeeManager.s_lngGetEmployeeByDeptID(strDeptID, out lstEmp);
            // The lookup may leave lstEmp null; in that case the empty list is returned unchanged.
            if (lstEmp != null)
            {
                foreach (jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO obj in lstEmp)
                {
                    if (obj.m_strLEVEL_CHR.StartsWith("5"))
                    {
                        p_lstDoctor.Add(obj);
                    }
                }
            }
            return lngRes;
        }
        /// <summary>
        /// DataTable overload of the same doctor lookup. It filters with the RowFilter LIKE '5%' on
        /// technicallevel_chr, which matches the StartsWith("5") check in the list overload.
        /// </summary>
        internal long m_lngGetDoctor(out System.Data.DataTable dtValue)
        {
            long lngRes = 0;
            System.Data.DataTable dtDoctor = null;
            string strDeptID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID;
            jalmeDor.Ana.Base.CommonInfo.clsAneEmployeeManager.s_lngGetEmployeeByDeptID(strDeptID, out dtDoctor);
            System.Data.DataView dv= dtDoctor.DefaultView;
            dv.RowFilter = "[technicallevel_chr] like '5%'";
            // ToTable copies only the rows that pass the filter into a new table, so later changes
            // to dtValue do not touch the source table. The filter does stay set on the source
            // table's DefaultView.
            dtValue = dv.ToTable();
            return lngRes;
        }

        #region 获取患者列表

        /// <summary>
        /// 功能：获取本科室在指定时间段内的手术申请列表
        ///      参数：输入：p_dtmBeginDate 开始时间，p_dtmEndDate 结束时间
        ///            输出：p_objOperationArr 手术列表
        /// </summary>
        public long m_lngGetOperationPatient(out List<jalmeDor.Ana.ValueObject.clsOperation> p_objOperationArr,
            DateTime p_dtmBeginDate, DateTime p_dtmEndDate)
        {
            // The out list is set to null first, so both early exits that return -1 leave it
            // defined.
            p_objOperationArr = null;
            // DateTime.MinValue counts as an unset bound. If either bound is unset, the method
            // returns -1 without calling the service.
            if (p_dtmBeginDate == DateTime.MinValue || p_dtmEndDate == DateTime.MinValue)
                return -1;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objHandler = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            // A null proxy also returns -1, which the caller cannot tell apart from the unset-date
            // case.
            if (objHandler == null)
            {
                return -1;
            }
            // This text is added to the service's own query. Its three ? placeholders are bound by
            // position from lstParam, so the list must hold the begin date, end date and
            // department ID in that order. Example: a one-week range for area D01 keeps operations
            // whose operationdate lies in that week and whose t1.deptid_chr equals D01.
            string strCondition = "and [operationdate] " +
                               "between ? and ? " +
                               "and t1.deptid_chr = ?";
            //定义参数
            List<object> lstParam = new List<object>(2);
            lstParam.Add(p_dtmBeginDate);
            lstParam.Add(p_dtmEndDate);
            // The department comes from the login's inpatient area, so the list is limited to the
            // current user's own area.
            lstParam.Add(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID);
            return objHandler.m_lngGetRequisitionList(out p_objOperationArr, strCondition, lstParam, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        /// <summary>
        /// 功能：设置DataGridView选定行的信息
        /// </summary>
        /// <param name="row"></param>
        public jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO SetValue(System.Windows.Forms.DataGridViewRow row)
        {
            // Maps a grid row to an employee by fixed column names. Each named column must exist
            // in the row's grid, otherwise the Cells indexer throws. The rank is trimmed, the
            // status is set to 1, and the psw_chr column is copied into m_strEMPPWD_VCHR.
            jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO objEmp = new jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO();
            objEmp.m_strEMPID_CHR = row.Cells["empid_chr"].Value.ToString();
            objEmp.m_strLASTNAME_VCHR = row.Cells["lastname_vchr"].Value.ToString();
            objEmp.m_strTECHNICALRANK_CHR = row.Cells["technicalrank_chr"].Value.ToString();
            if(objEmp.m_strTECHNICALRANK_CHR != null)
            objEmp.m_strTECHNICALRANK_CHR = objEmp.m_strTECHNICALRANK_CHR.Trim();
            objEmp.m_strEMPNO_CHR = row.Cells["empno_chr"].Value.ToString();
            objEmp.m_strPYCODE_VCHR = row.Cells["pycode_chr"].Value.ToString();
            objEmp.m_strEMPPWD_VCHR = row.Cells["psw_chr"].Value.ToString();
            // The level is taken from technicallevel_chr, the same column the DataTable doctor
            // filter checks for a leading "5".
            objEmp.m_strLEVEL_CHR = row.Cells["technicallevel_chr"].Value.ToString();
            objEmp.m_intSTATUS_INT = 1;
            return objEmp;
        }
        #region 获取患者的ID
        /// <summary>
        /// 功能：获取患者的信息
        /// </summary>
        /// <param name="p_strInPatientID"></param>
        /// <param name="dtValue"></param>
        /// <returns></returns>
        public long m_lngGetPatient(string p_strInPatientID, out System.Data.DataTable dtValue)
        {
            // Passes the call on: the query service fills dtValue for the given inpatient ID.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQuerySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            return objQuerySvc.m_lngGetPatient(p_strInPatientID, out dtValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 手机短信
        /// <summary>
        /// 功能：将信息储存到数据库
        /// </summary>
        /// <returns></returns>
        public long m_lngMessageInfo(jalmeDor.Ana.ValueObject.clsAnaSendMessageUseMao p_objMessageInfo)
        {
            // Hands the message object to the modify service for storage. Nothing is sent from
            // this method.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objModifySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            return objModifySvc.m_lngMessageInfo(p_objMessageInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #region 获取手机号码
        /// <summary>
        /// 获取手机号码
        /// </summary>
        /// <param name="m_dtRusult"></param>
        /// <returns></returns>
        public long m_lngGetPhoneNum(out System.Data.DataTable m_dtRusult)
        {
            long lngRes = 0;
            // Passes the call on: the query service fills m_dtRusult with phone numbers.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQuerySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            lngRes = objQuerySvc.m_lngGetPhoneNum(out m_dtRusult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }
        #endregion
        #region 添加手术申请单界面 获取麻醉信息
        /// <summary>
        /// 用途：添加手术申请单界面 获取麻醉信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaLevel(out System.Data.DataTable dtResult)
        {
            long lngRes = 0;
            // Passes the call on: the query service fills dtResult with the anaesthesia data used
            // by the add-requisition screen.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQuerySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            lngRes = objQuerySvc.m_lngGetAnaLevel(out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
        #region 获取手术级别枚举
        /// <summary>
        /// 功能：获取手术级别列表
        /// </summary>
        /// <returns></returns>
        public long m_lngGetOpLevel(out string[] p_strLevelArr)
        {
            long lngRes = 0;

            // Passes the call on: the service fills the level array directly, and the array is
            // returned as-is.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQuerySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            lngRes = objQuerySvc.m_lngGetOpLevel(out p_strLevelArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
        #region 根据人员的不同，有不同对应地方进行择取不同级别的手术
        /// <summary>
        /// 权限用法
        /// </summary>
        /// <param name="strDeptID"></param>
        /// <param name="strCapName"></param>
        /// <param name="dtHighCap"></param>
        /// <returns></returns>
        public long m_lngGetHighCapital(string strDeptID,string strCapName,out System.Data.DataTable dtHighCap)
        {
            // The out table is cleared before the service call.
            dtHighCap = null;
            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQury = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();

            // The lookup is keyed by the department ID together with the capital name.
            lngRes = objQury.m_lngGetHighCapital(strDeptID, strCapName, out dtHighCap, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          
            return lngRes;
        }
        /// <summary>
        /// 科室查询
        /// </summary>
        public long m_lngGetDept(out System.Data.DataTable dtDept)
        {
            // The out table is cleared before the service call.
            dtDept = null;
            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQury = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();

            // Returns department info for the current hjalriria; no other filter is passed.
            lngRes = objQury.m_lngGetDeptInfo(out dtDept, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_strCaptial"></param>
        /// <returns></returns>
        public long m_lngDelHighCapital(string p_strDeptid, string p_strCaptial)
        {
            long lngRes = 0;
            // Deletes the entry identified by the pair of department ID and capital value.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            lngRes = objOperation.m_lngDelHighCapital(p_strDeptid, p_strCaptial, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
            
        }
        /// <summary>
        /// 新增
        /// </summary>
        public long m_lngSaveHighCapticl(List<string[]> p_lstDeptid, string p_strCaptial,string p_strEmpid, string p_strCapCode)
        {
            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            // The arguments are passed through in the same order, followed by the hjalriria ID.
            // Each string array in p_lstDeptid stands for one department entry.
            lngRes = objOperation.m_lngSaveHighCapticl(p_lstDeptid, p_strCaptial, p_strEmpid, p_strCapCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }
        /// <summary>
        /// 修改
        /// </summary>
        public long m_lngModdifyHighCaptial(string p_strDeptid_New, string p_strCaptial_New, string p_strEmpdi_New, string p_strDeptid, string p_strCaptial)
        {
            long lngRes = 0;
            // The three _New arguments carry the replacement department, capital and employee. The
            // last two identify the existing entry, the same pair m_lngDelHighCapital uses, so the
            // argument order must stay as the service expects.
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc objOperation = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionModifySvc>();
            lngRes = objOperation.m_lngModdifyHighCaptial(p_strDeptid_New, p_strCaptial_New, p_strEmpdi_New, p_strDeptid, p_strCaptial, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); 
            return lngRes;

        }

        #endregion
        #region 实现科室查询
        public long m_lngGetDeptNameByDeptID(string[] strGoto, out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc objQuerySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Scheduling.Gui.Inf_clsRequisitionSvc>();
            // Passes the array of department IDs to the query service, which fills p_dtResult with
            // the matching names.
            lngRes = objQuerySvc.m_lngGetDeptNameByDeptID(strGoto, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        #endregion
    }
}
