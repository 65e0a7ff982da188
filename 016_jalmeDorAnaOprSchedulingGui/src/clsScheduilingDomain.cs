/*
 * Wraps the service calls behind the operation scheduling screen. It loads operation requisitions
 * for a date range, saves edited requisitions, and commits, uncommits or voids them after a
 * password check. It also confirms receipt, records equipment checks and builds staff tables of
 * anesthetists and operating-room nurses. Each service call uses a fresh proxy from
 * clsServiceProxyFactory and passes the global m_OblGlobalHjalriria ID as its last argument. The
 * class has no fields, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ana.ValueObject;

using jalmeDor.Base.Global.Info;


using jalmeDor.Ana.Base.CommonInfo;
using System.Data;
using jalmeDor.Base.Login;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;


namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// 排班
    /// </summary>
    public class clsScheduilingDomain
    {
        /// <summary>
        /// 保存排班信息
        /// </summary>
        /// <param name="lstOperation"></param>
        /// <param name="blnConfirm"></param>
        internal void m_mthSaveScheduling(ICollection<clsOperation> lstOperation, bool blnConfirm)
        {
            Inf_clsRequisitionModifySvc objModifySVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            // One timestamp is taken before the loop, so every requisition saved in this batch
            // gets the same modify date.
            DateTime dtmServerDateTime = clsSystemTime.m_dtmNow;
            bool blnFailed = false;

            // A failed save does not stop the loop, so the remaining requisitions are still sent.
            // For example, with three operations where the second returns 0, the other two are
            // saved and blnFailed only records that something failed.
            foreach (clsOperation objOperaiton in lstOperation)
            {
                objOperaiton.m_objRequisition.m_dtmModifyDate = dtmServerDateTime;

                objOperaiton.m_objRequisition.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                long lngRes = objModifySVC.m_lngModifyRecord(objOperaiton.m_objRequisition, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (lngRes <= 0)
                {
                    blnFailed = true;
                }

            }

            // When blnConfirm is false the user sees nothing. The method returns void, so the
            // caller never learns of a failure either way.
            if (blnConfirm)
            {
                MessageBox.Show(blnFailed ? "保存失败" : "保存成功");
            }
        }

        /// <summary>
        /// 通过时间段获取排班者信息
        /// </summary>
        /// <param name="p_objOperationArr"></param>
        /// <param name="p_dtmBeginDate"></param>
        /// <param name="p_dtmEndDate"></param>
        /// <returns></returns>
        public long m_lngGetOperationPatient(out List<clsOperation> p_objOperationArr, DateTime p_dtmBeginDate, DateTime p_dtmEndDate)
        {
            p_objOperationArr = null;

            // DateTime.MinValue counts as an unset date. In that case the method returns -1 and
            // the out list stays null.
            if (p_dtmBeginDate == DateTime.MinValue || p_dtmEndDate == DateTime.MinValue)
                return -1;

            Inf_clsRequisitionSvc objREQSvc = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();

            // If the proxy could not be created, the method returns -1 and the list stays null.
            if (objREQSvc == null)
            {
                return -1;
            }

            // The fragment starts with "and", so it joins an existing condition. Its two ?
            // placeholders match the two values added below, begin first and then end.
            string strSql = "and [operationdate] between ? and ?";

            List<object> lstObjectValue = new List<object>(2);

            // Both bounds are sent as text in yyyy-MM-dd HH:mm:ss form, so anything finer than a
            // second is dropped.
            lstObjectValue.Add(p_dtmBeginDate.ToString("yyyy-MM-dd HH:mm:ss"));
            lstObjectValue.Add(p_dtmEndDate.ToString("yyyy-MM-dd HH:mm:ss"));

            long lngRes = -1;

            // The service fills p_objOperationArr, and its result code is returned unchanged.
            lngRes = objREQSvc.m_lngGetRequisitionList(out p_objOperationArr, strSql, lstObjectValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 获取手术室的医生的数据
        /// </summary>
        /// <returns></returns>
        internal DataTable m_lngGetAnesthetistOnDuty()
        {
            // The result code is never checked. Only a non-null dt decides whether a department's
            // rows are used.
            long lngRes = 0;

            DataTable dt = null;

            DataTable dtTemp = null;

            // If there is no department list, or no department returns a table, the method returns
            // null rather than an empty table.
            if (clsAneEmployeeManager.s_strAnesthesiologyDeptID != null)
            {
                foreach (string strAnedeptID in clsAneEmployeeManager.s_strAnesthesiologyDeptID)
                {
                    lngRes = clsAneEmployeeManager.s_lngGetEmployeeByDeptID(strAnedeptID, out dt);

                    if (dt != null)
                    {
                        DataView dv = dt.DefaultView;

                        // The filter keeps only rows whose technicallevel_chr starts with "5".
                        // Setting it on DefaultView changes the view of dt itself, and ToTable
                        // then copies just the filtered rows into a new table.
                        dv.RowFilter = "[technicallevel_chr] like '5%'";

                        // The first department's filtered copy becomes the result table, and the
                        // tables from later departments are merged into it.
                        if (dtTemp == null)
                        {

                            dtTemp = dv.ToTable();

                        }
                        else
                        {
                            dtTemp.Merge(dv.ToTable());
                        }
                    }
                }
            }

            return dtTemp;
        }

        /// <summary>
        ///  获取手术间护士
        /// </summary>
        /// <returns></returns>
        internal DataTable m_lngGetNurseOnDuty()
        {
            long lngRes = 0;

            DataTable dt = null;

            DataTable dtTemp = null;

            // This follows the anesthetist method, but it reads the operating-room department list
            // and keeps levels starting with "4".
            if (clsAneEmployeeManager.s_strOperationRoomDeptID != null)
            {
                foreach (string strAnedeptID in clsAneEmployeeManager.s_strOperationRoomDeptID)
                {
                    lngRes = clsAneEmployeeManager.s_lngGetEmployeeByDeptID(strAnedeptID, out dt);

                    if (dt != null)
                    {
                        DataView dv = dt.DefaultView;

                        dv.RowFilter = "[technicallevel_chr] like '4%'";

                        if (dtTemp == null)
                        {

                            dtTemp = dv.ToTable();
                        }
                        else
                        {
                            dtTemp.Merge(dv.ToTable());
                        }
                    }
                }
            }

            return dtTemp;
        }

        /// <summary>
        /// Builds an employee value object from a grid row by column name. A missing column or a
        /// null cell value makes it throw, while a DBNull cell becomes an empty string.
        /// </summary>
        public clsEmrEmployeeBase_VO SetValue(DataGridViewRow row)
        {
            clsEmrEmployeeBase_VO emr_vo = new clsEmrEmployeeBase_VO();

            emr_vo.m_strEMPID_CHR = row.Cells["empid_chr"].Value.ToString();

            emr_vo.m_strLASTNAME_VCHR = row.Cells["lastname_vchr"].Value.ToString();

            emr_vo.m_strTECHNICALRANK_CHR = row.Cells["technicalrank_chr"].Value.ToString();

            // The rank is trimmed before being copied into m_strTechnicalRank, so both fields hold
            // the same trimmed text.
            if (emr_vo.m_strTECHNICALRANK_CHR != null)
                emr_vo.m_strTECHNICALRANK_CHR = emr_vo.m_strTECHNICALRANK_CHR.Trim();

            emr_vo.m_strTechnicalRank = emr_vo.m_strTECHNICALRANK_CHR;

            emr_vo.m_strEMPNO_CHR = row.Cells["empno_chr"].Value.ToString();

            emr_vo.m_strPYCODE_VCHR = row.Cells["pycode_chr"].Value.ToString();

            emr_vo.m_strEMPPWD_VCHR = row.Cells["psw_chr"].Value.ToString();

            emr_vo.m_strLEVEL_CHR = row.Cells["technicallevel_chr"].Value.ToString();

            // The level read from the row is stored both as the current level and in
            // m_StrHistroyLevel.
            emr_vo.m_StrHistroyLevel = emr_vo.m_strLEVEL_CHR;

            // The status is set to 1 whatever the row contains.
            emr_vo.m_intSTATUS_INT = 1;



            return emr_vo;
        }



        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="p_lstOperation"></param>
        /// <returns></returns>
        internal bool m_blnCommit(List<clsOperationRequisition> p_lstOperation)
        {
            //输入签名
            frmVerifyEmpByPwd frm = new frmVerifyEmpByPwd();
            // ShowDialog blocks until the form closes. If m_BlnIsPass is false, the method returns
            // false without contacting the service.
            frm.ShowDialog();
            if (!frm.m_BlnIsPass)
            {
                return false;
            }
            // The employee who passed the password check, not the logged-in global employee, is
            // sent to the service as the operator.
            string strEmpID = frm.m_StrEmpID;

            // This check runs after the signature. If any requisition lacks an operating room, the
            // whole commit stops with a message and nothing is sent.
            foreach (clsOperationRequisition l in p_lstOperation)
            {
                if (string.IsNullOrEmpty(l.m_strOperationRoomID))
                {
                    MessageBox.Show("您提交的排班信息中还有手术未安排手术室");

                    return false;
                }
            }
            long lngRes = 0;

            Inf_clsRequisitionModifySvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            lngRes = objSVC.m_lngCommit(p_lstOperation, strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Only a positive service result counts as success; zero or a negative result gives
            // false.
            if (lngRes > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 撤销提交
        /// </summary>
        /// <param name="p_lstOperation"></param>
        /// <returns></returns>
        internal bool m_blnUnCommit(List<clsOperationRequisition> p_lstOperation)
        {
            //输入签名
            frmVerifyEmpByPwd frm = new frmVerifyEmpByPwd();
            frm.ShowDialog();
            if (!frm.m_BlnIsPass)
            {
                return false;
            }
            // Unlike commit, uncommit sends the list without checking for operating rooms.
            string strEmpID = frm.m_StrEmpID;

            long lngRes = 0;


            Inf_clsRequisitionModifySvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            lngRes = objSVC.m_lngUnCommit(p_lstOperation, strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (lngRes > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 作废登记
        /// </summary>
        /// <param name="objOperation"></param>
        /// <returns></returns>
        internal bool m_blnCancel(clsOperationRequisition objOperation)
        {
            //输入签名
            frmVerifyEmpByPwd frm = new frmVerifyEmpByPwd();
            frm.ShowDialog();
            if (!frm.m_BlnIsPass)
            {
                return false;
            }
            string strEmpID = frm.m_StrEmpID;

            long lngRes = 0;

            Inf_clsRequisitionModifySvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            // The requisition is identified by patient ID and open date, and the status argument
            // sent is -1.
            lngRes = objSVC.m_lngUpdateStatus(objOperation.m_strPatientID, objOperation.m_dtmOpenDate, -1, strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (lngRes > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="p_objRequistionArr"></param>
        /// <returns></returns>
        internal long m_lngConfirmReceive(clsOperationRequisition[] p_objRequistionArr)
        {
            // No signature is asked for here, and the service's result code is returned unchanged.
            Inf_clsRequisitionModifySvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            return objSVC.m_lngConfirmReceive(p_objRequistionArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 清点物品
        /// </summary>
        /// <param name="p_objRequistionArr"></param>
        /// <returns></returns>
        internal long m_lngCheckedEquipment(clsOperationRequisition[] p_objRequistionArr)
        {
            // This works like confirm receive: no signature, and the raw service result is
            // returned.
            Inf_clsRequisitionModifySvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionModifySvc>();

            return objSVC.m_lngCheckedEquipment(p_objRequistionArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        /// <summary>
        /// 麻醉实施界面取订单申请表号
        /// </summary>
        /// <param name="p_Roomid">手术间ID</param>
        /// <param name="p_dtime">手术时间</param>
        /// <param name="m_dtRoomNum">订单号</param>
        /// <returns></returns>
        public long m_lngGetNumDomain(string p_Roomid, DateTime p_dtime, out DataTable m_dtRoomNum)
        {
            long m_lngRst = 0;

            Inf_clsRequisitionSvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();

            objSVC.m_lngGetNum(p_Roomid, p_dtime, out m_dtRoomNum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Returns 0 whatever the service call returned, so callers can only judge the outcome
            // from m_dtRoomNum.
            return m_lngRst;
        }


        /// <summary>
        /// Returns 0 whatever the service returns, so callers must inspect m_dtRusult for the rows
        /// between Stime and Etime.
        /// </summary>
        public long m_lngGetWarPatient(out DataTable m_dtRusult, DateTime Stime, DateTime Etime)
        {
            long m_lngRst = 0;

            Inf_clsRequisitionSvc objSVC = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();

            objSVC.m_lngGetWarPatient(out m_dtRusult, Stime, Etime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return m_lngRst;

        }
    }
}
