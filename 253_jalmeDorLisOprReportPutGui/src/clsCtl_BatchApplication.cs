/*
 * Runs a batch lab-application entry form. GetInitInfo loads check categories, application units
 * and devices through m_objDomain, binds them to the viewer's grids and combo boxes, and fills the
 * doctor and department pickers. m_mthAppSelectionChange shows item details for the current
 * application row. m_InsetrApp builds one main record from the form and saves one new application
 * for each sample number from start to end. Set_GUI_Apperance must run before any method that
 * reads m_objViewer, because nothing else assigns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal class clsCtl_BatchApplication : jalmeDor.Base.Gui.clsController_Base
    {
        #region 变量区

        /// <summary>
        /// 检验种类信息
        /// </summary>
        internal DataTable m_dtSample = null;
        /// <summary>
        /// 仪器信息
        /// </summary>
        internal DataTable m_dtDevice = null;
        /// <summary>
        /// 检验申请单
        /// </summary>
        internal DataTable m_dtLisAppUnit = null;
        /// <summary>
        /// 检验类型
        /// </summary>
        internal DataTable m_dtCheckCategory = null;
        /// <summary>
        /// 申请明细
        /// </summary>
        internal DataTable m_dtAppItemDetial = null;

        private Hashtable m_hasDeviceCode = new Hashtable();
        private bool m_blnUseDefault = false;

        /// <summary>
        /// 检验项目与病区科室的关系
        /// </summary>
        private DataTable m_dtAppUnitCheckItem = null;

        /// <summary>
        /// 主界面
        /// </summary>
        private frmBatchApplication m_objViewer;
        /// <summary>
        /// 对应的控制器
        /// </summary>
        private clsDcl_BatchApplication m_objDomain;
        /// <summary>
        /// 医院编码
        /// </summary>
        internal string m_strHjalririaID = null;
        #endregion

        #region 构造函数与初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_BatchApplication()
        {
            // The domain object is created here rather than with the viewer, so
            // m_mthGetAllCheckItemInfo works even before a form is attached.
            m_objDomain = new clsDcl_BatchApplication();
        }
        /// <summary>
        /// 设置主界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">主界面</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // A hard cast, so passing any form other than frmBatchApplication throws
            // InvalidCastException before the base class sees it.
            m_objViewer = (frmBatchApplication)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        /// <summary>
        /// 初始部分数据
        /// </summary>
        /// <returns></returns>
        internal long GetInitInfo(string p_strCustomGroupID)
        {
            long m_lngRes = 0;
            //检验项目类型
            String[] m_strCheckCategorys = null;
            // Categories are fetched first because the category ID array returned here is the
            // input to m_lngInitInfomation; if this call fails, none of the category, application
            // or device bindings are made.
            m_lngRes = m_objDomain.m_lngGetCheckCategory(p_strCustomGroupID, out m_strCheckCategorys, out m_dtCheckCategory);
            if (m_lngRes > 0)
            {
                //申请单和仪器
                m_lngRes = m_objDomain.m_lngInitInfomation(m_strCheckCategorys, out m_dtLisAppUnit, out m_dtDevice);
                if (m_lngRes > 0)
                {
                    DataRow drAdd = null;
                    // The filter combo is bound to a copy, so the synthetic "all" row stays out of
                    // m_dtCheckCategory, which keeps exactly what the domain returned.
                    DataTable dtTempCheckCategory = m_dtCheckCategory.Copy();
                    drAdd = dtTempCheckCategory.NewRow();
                    // "all" at index 0 is the sentinel value the filter combo offers for no
                    // category restriction.
                    drAdd["check_category_id_chr"] = "all";
                    drAdd["check_category_desc_vchr"] = "全部";
                    dtTempCheckCategory.Rows.InsertAt(drAdd, 0);
                    //设置属性
                    m_objViewer.m_cboCheckCategoryFilter.ValueMember = "check_category_id_chr";
                    m_objViewer.m_cboCheckCategoryFilter.DisplayMember = "check_category_desc_vchr";
                    m_objViewer.m_cboCheckCategoryFilter.DataSource = dtTempCheckCategory;
                    //申请单
                    m_objViewer.m_dgvApp.DataSource = m_dtLisAppUnit;
                    //仪器
                    drAdd = m_dtDevice.NewRow();
                    // This blank device row goes into m_dtDevice itself, so the field holds one
                    // row more than the query returned, and that row has an empty ID and name.
                    drAdd["deviceid_chr"] = "";
                    drAdd["devicename_vchr"] = "";
                    m_dtDevice.Rows.InsertAt(drAdd, 0);
                    // The combo binds through DefaultView, so it lists devices in ID order, and
                    // the empty ID of the inserted row sorts ahead of the non-empty ones.
                    m_dtDevice.DefaultView.Sort = "deviceid_chr";
                    //设置属性
                    m_objViewer.m_cboInstrumentNO.ValueMember = "deviceid_chr";
                    m_objViewer.m_cboInstrumentNO.DisplayMember = "devicename_vchr";
                    m_objViewer.m_cboInstrumentNO.DataSource = m_dtDevice;
                }
            }

            //取得医生的列表
            DataTable m_dtEmpInfo = null;
            // The employee and department pickers are filled whether or not the category and
            // device loading above succeeded, and each call overwrites m_lngRes.
            clsDcl_HandInputReport m_objHandInputdomain = new clsDcl_HandInputReport();
            m_lngRes = m_objHandInputdomain.m_lngGetAllEmployee(out m_dtEmpInfo);
            if (m_dtEmpInfo != null)
            {
                // The ID columns get 0 as their third argument and the name and code columns get
                // 120, and both pickers return the ID column as their value.
                m_objViewer.m_txtAppDoct.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "员工ID", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工名称", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工工号", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 120)});

                m_objViewer.m_txtAppDoct.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtAppDoct.ValueMember = "empid_chr";
                m_objViewer.m_txtAppDoct.DataSource = m_dtEmpInfo;
            }
            DataTable m_dtDept = null;
            m_lngRes = m_objHandInputdomain.m_lngGetDeptMentInfo(out m_dtDept);
            if (m_dtDept != null)
            {
                m_objViewer.m_txtAppDept.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 120),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 120)});
                m_objViewer.m_txtAppDept.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAppDept.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDept.DataSource = m_dtDept;
            }
            // Only the department query's result code reaches the caller, so a failure in the
            // category or device loading is not visible in the return value.
            return m_lngRes;
        }
        /// <summary>
        /// 切换申请的选择条件
        /// </summary>
        internal void m_mthAppSelectionChange()
        {
            // Clearing the detail grid first means every early return below leaves it empty
            // instead of still showing the previous unit's items.
            m_objViewer.m_dgvAppItem.DataSource = null;
            if (m_objViewer.m_dgvApp.Rows.Count < 0)
            {
                return;
            }
            if (m_objViewer.m_dgvApp.CurrentRow == null)
            {
                return;
            }
            // The first cell of the current row is taken as the application unit ID used for the
            // detail query.
            string m_strAppUnit = m_objViewer.m_dgvApp.CurrentRow.Cells[0].Value.ToString();
            if (string.IsNullOrEmpty(m_strAppUnit))
            {
                return;
            }
            long m_lngRes = 0;
            m_lngRes = m_objDomain.m_lngGetAppUnitInfoAndPropertyByUnitID(m_strAppUnit, out m_dtAppItemDetial);
            // The detail grid is bound only when the query succeeds and returns rows.
            // m_dtAppItemDetial is still overwritten by whatever the call produced.
            if (m_lngRes > 0 && m_dtAppItemDetial != null && m_dtAppItemDetial.Rows.Count > 0)
            {
                m_objViewer.m_dgvAppItem.DataSource = m_dtAppItemDetial;
            }
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="p_strApplStart">开始</param>
        /// <param name="p_strApplEnd">结束</param>
        /// <param name="p_strPatientType">患者类型</param>
        /// <param name="p_intEmergency">是否急查</param>
        /// <param name="p_objLisAppLightVO">返回数据</param>
        /// <param name="blnReport">是否出现异常</param>
        internal void m_InsetrApp(string p_strApplStart, string p_strApplEnd, string p_strPatientType, int p_intEmergency, out clsLisApplLight_VO[] p_objLisAppLightVO, out bool blnReport)
        {
            // Both outputs are set before any check, so every early return hands back a null array
            // and a definite flag. blnReport true tells the caller the input was rejected.
            p_objLisAppLightVO = null;
            blnReport = false;
            long m_lngRes = 0;
            //没有开始与结束的话，直接返回
            if ((string.IsNullOrEmpty(p_strApplStart) || string.IsNullOrEmpty(p_strApplEnd)))
            {
                blnReport = true;
                return;
            }
            //批录入个数
            int m_intAppCount = Convert.ToInt32(p_strApplEnd) - Convert.ToInt32(p_strApplStart) + 1;
            if (m_intAppCount < 0)
            {
                blnReport = true;
                return;
            }
            //开始标本编号与仪器编号
            int m_intAppNo = Convert.ToInt32(p_strApplStart);
            int m_intSelectCount = m_objViewer.m_dgvApp.SelectedRows.Count;
            clsLisInfAppMain_VO m_objAppInfo = new clsLisInfAppMain_VO();
            clsLisInfAppUnit_VO[] m_objAppUnitVO = null;
            p_objLisAppLightVO = new clsLisApplLight_VO[m_intAppCount];
            string m_strReportGroupID = null;
            string m_strOldReportGroupID = null;

            #region 检验申请
            // Application units are collected only when the non-empty-application option is
            // checked. Otherwise m_objAppUnitVO and the report group stay null and every saved
            // application has no unit.
            if (m_objViewer.m_rabNotEmptyApplication.Checked)
            {
                if (m_intSelectCount == 0)
                {
                    blnReport = true;
                    return;
                }
                m_objAppUnitVO = new clsLisInfAppUnit_VO[m_intSelectCount];
                for (int i = 0; i < m_intSelectCount; i++)
                {

                    string m_strAppID = m_objViewer.m_dgvApp.SelectedRows[i].Cells["m_colAppID"].Value.ToString();
                    string m_strAPPNAME = m_objViewer.m_dgvApp.SelectedRows[i].Cells["m_colAppName"].Value.ToString();
                    m_strReportGroupID = m_objViewer.m_dgvApp.SelectedRows[i].Cells["m_colReportGroupID"].Value.ToString();

                    // With one selected row the check content is just its name. With several, each
                    // name plus a comma is appended, so rows A and B add "A,B,".
                    if (m_intSelectCount == 1)
                    {
                        m_objAppInfo.m_strCheckContent = m_strAPPNAME;
                    }
                    else
                    {
                        m_objAppInfo.m_strCheckContent = m_objAppInfo.m_strCheckContent + m_strAPPNAME + ",";
                    }
                    // Each row is compared with the one before it, so every selected unit must
                    // belong to the same report group. The first mismatch aborts with blnReport
                    // true and an allocated but empty result array.
                    if (i >= 1)
                    {
                        if (m_strOldReportGroupID != m_strReportGroupID)
                        {
                            //异常
                            blnReport = true;
                            System.Windows.Forms.MessageBox.Show("不是同一个报告组，请重新选择", "批录入报告录入", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return;
                        }
                    }

                    m_strOldReportGroupID = m_strReportGroupID;
                    m_objAppUnitVO[i] = new clsLisInfAppUnit_VO();
                    m_objAppUnitVO[i].m_strAppUnitID = m_strAppID;
                    m_objAppUnitVO[i].m_strAppUnitName = m_strAPPNAME;
                    m_objAppUnitVO[i].m_strReportGroupID = m_strReportGroupID;

                }


            }

            #endregion
            // This is the report group of the last selected row, which the check above makes equal
            // to all of them. It stays null when no units were collected.
            m_objAppInfo.m_strREPORT_GROUP_ID_CHR = m_strReportGroupID;
            m_objAppInfo.m_strSampleStatus = "正常";
            // The progress bar is sized to one step per application to be created.
            m_objViewer.m_frmProgressBar.pbgBar.Maximum = m_intAppCount;

            clsCheckNODecoder m_objDecoder = new clsCheckNODecoder();
            clsLISAppDeviceRelation_VO[] m_objOutCheckNO = null;
            clsLisApplLight_VO m_objAppLightOut = null;
            string m_strCheckNO = null;

            // 急查标志，1为急查；
            if (p_intEmergency == 1)
            {
                m_objAppInfo.m_intEMERGENCY_INT = 1;
            }
            // Patient type "1" maps to outpatient, "2" to inpatient and "3" to physical
            // examination. Any other code leaves the VO's default patient type.
            switch (p_strPatientType)
            {
                case "1":
                    m_objAppInfo.m_enuPatientType = jalmeDor.Lis.ValueObject.LisPatientType.门诊;
                    break;
                case "2":
                    m_objAppInfo.m_enuPatientType = jalmeDor.Lis.ValueObject.LisPatientType.住院;
                    break;
                case "3":
                    m_objAppInfo.m_enuPatientType = jalmeDor.Lis.ValueObject.LisPatientType.体检;
                    break;
            }

            m_objAppInfo.m_strAppDoctorID = m_objViewer.m_txtAppDoct.SelectedValue;
            m_objAppInfo.m_strAppDeptID = m_objViewer.m_txtAppDept.SelectedValue;
            m_objAppInfo.m_intFORM_INT = 1;
            m_objAppInfo.m_strAppSummary = m_objViewer.m_txtRemarks.Text;
            m_objAppInfo.m_strHjalririaID = m_strHjalririaID;

            if (m_objViewer.m_rabNotEmptyApplication.Checked)
            {
                // The sample type is taken from the first selected row only, and it is applied to
                // every application in the batch.
                m_objAppInfo.m_strSampleTypeID = m_objViewer.m_dgvApp.SelectedRows[0].Cells["m_colSampleTypeId"].Value.ToString().Trim();

            }
            m_objAppInfo.m_strCUSTOM_GROUP_ID_CHR = m_objViewer.m_strCustomGroupID;
            int i2 = 0;
            // The same m_objAppInfo and unit array are reused on every pass; only the sample
            // number assigned below changes between saves.
            for (int i = 0; i < m_intAppCount; i++)
            {
                i2 = m_intAppNo + i;
                if (i2 >= 1000)
                {
                    m_strCheckNO = i2.ToString();

                    if (m_objViewer.m_cheNumPrefix.Checked == true)
                    {
                        if (string.IsNullOrEmpty(m_objViewer.m_strDeviceNo))
                        {
                            m_strCheckNO = m_objViewer.m_txtNumPrefix.Text.ToString().Trim() + m_strCheckNO;
                        }
                        else
                        {
                            // When a device number is set, as many leading characters as the
                            // device number has are dropped, and then the device number and prefix
                            // are put in front. Device "A1" with prefix "X" and number 1234 gives
                            // "34", then "A1X34".
                            m_strCheckNO = m_strCheckNO.Remove(0, m_objViewer.m_strDeviceNo.Length);
                            m_strCheckNO = m_objViewer.m_strDeviceNo.ToString().Trim() + m_objViewer.m_txtNumPrefix.Text.ToString().Trim() + m_strCheckNO;
                        }
                    }
                }
                else
                {
                    m_strCheckNO = i2.ToString("000");

                    if (m_objViewer.m_cheNumPrefix.Checked == true)
                    {
                        if (string.IsNullOrEmpty(m_objViewer.m_strDeviceNo))
                        {
                            m_strCheckNO = m_objViewer.m_txtNumPrefix.Text.ToString().Trim() + m_strCheckNO;
                        }
                        else
                        {
                            // Same rule for padded numbers. Device "A1", prefix "X" and number 7
                            // give "007", then "7", then "A1X7". Without a device number only the
                            // prefix is added, giving "X007".
                            m_strCheckNO = m_strCheckNO.Remove(0, m_objViewer.m_strDeviceNo.Length);
                            m_strCheckNO = m_objViewer.m_strDeviceNo.ToString().Trim() + m_objViewer.m_txtNumPrefix.Text.ToString().Trim() + m_strCheckNO;
                        }
                    }
                }
                // The finished sample number is written into the shared record before the decoder
                // and the save both use it.
                m_objAppInfo.m_strCheckFrom_NO = m_strCheckNO;

                // The decoder turns the sample number into device relations for the save. Its own
                // result code is overwritten by the save's result code.
                m_lngRes = m_objDecoder.m_lngDecode(m_strCheckNO, out m_objOutCheckNO);

                // 全部保存
                m_lngRes = m_objDomain.m_lngAppAddNewWithoutMerge(m_objAppInfo, m_objAppUnitVO, m_objOutCheckNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out m_objAppLightOut);


                // 返回新的检验记录
                p_objLisAppLightVO[i] = new clsLisApplLight_VO();
                // The returned record is copied into a fresh element, so each array slot is
                // separate from the output object of the next save.
                m_objAppLightOut.m_mthCopyTo(p_objLisAppLightVO[i]);

                // The first failed save ends the batch silently. Applications saved before it
                // remain, later slots stay null, and no message is shown.
                if (m_lngRes <= 0)
                {
                    return;
                }
            }
            // This is reached only after every save succeeded, or when the count was zero and
            // m_lngRes kept its initial 0.
            if (m_lngRes > 0)
            {
                System.Windows.Forms.MessageBox.Show("批录入成功！", "批录入信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                m_objViewer.DialogResult = DialogResult.OK;
              
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("批录入失败！", "批录入信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // DialogResult is set to OK in the failure branch as well, so the viewer's result
                // does not separate success from failure; only the message text differs.
                m_objViewer.DialogResult = DialogResult.OK;
               
            }

        }

        /// <summary>
        /// 获取检验项目类型
        /// </summary>
        /// <param name="p_strCheckCategory">检验项目类型</param>
        /// <param name="p_dtResult">检验项目类别列表</param>
        public void m_mthGetAllCheckItemInfo(string p_strCheckCategory,out  DataTable p_dtResult)
        { 
            long m_lngRes=0;
            p_dtResult=null;
            // The domain result code is not passed on; callers can only inspect p_dtResult, which
            // is null before the call fills it.
            m_lngRes=m_objDomain.m_lngGetAllCheckItemInfo(p_strCheckCategory, out p_dtResult);
        }

        #endregion


    }
}
