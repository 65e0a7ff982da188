using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 检验报告处理(录入、审核、打印): 窗体的字段、构造、装载, 以及按钮和快捷键的处理
    /// </summary>
    public partial class frmHandInputReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 字段
        /// <summary>
        /// 控制类
        /// </summary>
        internal clsCtl_HandInputReport m_objController;
        /// <summary>
        /// 界面偏好(批量审核、自动打印、历史结果、第二结果列)
        /// </summary>
        internal clsPreferenceReportInput m_objPreferenceStyle = new clsPreferenceReportInput();
        /// <summary>
        /// 检验编号解析
        /// </summary>
        internal clsCheckNODecoder m_objDecoder = new clsCheckNODecoder();
        /// <summary>
        /// 模板
        /// </summary>
        internal clsTemplateClient m_objTemplate;
        /// <summary>
        /// 结果值模板窗体
        /// </summary>
        internal frmValueTemplate m_frmValue;
        /// <summary>
        /// 选择检验项目窗体(多项模式)
        /// </summary>
        internal frmAppCheckContent m_objFrmCheckContent;
        /// <summary>
        /// 结果网格的表样式和列
        /// </summary>
        internal DataGridTableStyle m_objTableStyle;
        internal ctlDataGridTextBoxColumn m_objColumnResult;
        /// <summary>
        /// 结果列之后的数据列(单位、参考值等), 第二结果列和历史结果列插在它们之前
        /// </summary>
        internal ArrayList m_arlDataColumn = new ArrayList();
        /// <summary>
        /// 扩展编辑模式下结果网格的列
        /// </summary>
        internal ArrayList m_arlExtenDataTableStyleColumn = new ArrayList();
        /// <summary>
        /// 申请单为登记新增模式(表单为 1)时可编辑的病人信息控件
        /// </summary>
        internal List<System.Windows.Forms.Control> m_lstCtlEnable = new List<System.Windows.Forms.Control>();

        /// <summary>
        /// 界面状态: 3 正在由年龄设出生日期, 4 正在由出生日期设年龄, 0 其它
        /// </summary>
        internal int m_intStatus = 0;
        /// <summary>
        /// 新增申请中
        /// </summary>
        internal bool m_blnAddNewAppl = false;
        internal bool m_blnReadBirthDate = false;
        internal bool m_blnResultNormal = false;
        /// <summary>
        /// 是否允许修改接收时间
        /// </summary>
        internal bool m_blnModifySendDate = false;
        /// <summary>
        /// 是否使用值模板
        /// </summary>
        internal bool m_BlnUseValueTemplate = false;
        /// <summary>
        /// 多项选择模式下是否沿用上次选择的申请单元
        /// </summary>
        internal bool m_blnDefaultAppUnit = false;
        internal string[] m_strDefaultAppUnit = null;
        /// <summary>
        /// 选择列表变化时重新载入当前申请(激活时一次)
        /// </summary>
        internal bool WYH = false;
        /// <summary>
        /// 最近一次加入申请列表的行号
        /// </summary>
        internal int addedRowIndex = 0;
        /// <summary>
        /// 当前使用值模板的结果行
        /// </summary>
        internal DataRow m_dtrCurValueTemplateRow = null;
        internal int m_intRowIndex = 0;
        /// <summary>
        /// 提交人
        /// </summary>
        internal string m_strEmpId;

        /// <summary>
        /// 附加项目、仪器附加项目、比对项目(分号分隔)、固定申请单元的报告组; 未配置时为空
        /// </summary>
        internal string[] m_strCheckItemIDArr = null;
        internal string[] m_strDeviceCheckItemIDArr = null;
        internal string m_strCompareCheckItemID = null;
        internal string m_strFixedAppUnitReportGroupID = null;
        /// <summary>
        /// 需自动审核的检验类别
        /// </summary>
        internal Dictionary<string, string> m_dictAutoChefck_Category = new Dictionary<string, string>();
        /// <summary>
        /// 不过滤的仪器检验项目
        /// </summary>
        internal Dictionary<string, int> m_dictNotFilterCheckItem = new Dictionary<string, int>();
        #endregion

        #region 构造和初始化
        public frmHandInputReport()
        {
            InitializeComponent();
            m_mthInitResultGrid();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_HandInputReport();
            m_objController.Set_GUI_Apperance(this);
            objController = m_objController;
        }

        /// <summary>
        /// 结果网格: 检验项目、结果, 其后为提示、单位、参考值
        /// </summary>
        private void m_mthInitResultGrid()
        {
            m_objTableStyle = new DataGridTableStyle();
            m_objTableStyle.MappingName = "dtbCheckResult";
            m_objTableStyle.AllowSorting = false;
            m_objTableStyle.RowHeadersVisible = false;

            m_objTableStyle.GridColumnStyles.Add(m_objNewColumn("检验项目", "check_item_name_vchr", 150, true));
            m_objColumnResult = new ctlDataGridTextBoxColumn();
            m_objColumnResult.HeaderText = "结果";
            m_objColumnResult.MappingName = "result_vchr";
            m_objColumnResult.Width = 100;
            m_objColumnResult.NullText = "";
            m_objTableStyle.GridColumnStyles.Add(m_objColumnResult);
            m_arlDataColumn.Add(m_objNewColumn("提示", "abnormal_flag_chr", 40, true));
            m_arlDataColumn.Add(m_objNewColumn("单位", "item_unit_chr", 70, true));
            m_arlDataColumn.Add(m_objNewColumn("参考值", "refrange_vchr", 130, true));
            foreach (DataGridTextBoxColumn objCol in m_arlDataColumn)
            {
                m_objTableStyle.GridColumnStyles.Add(objCol);
            }
            m_dtgResultList.TableStyles.Add(m_objTableStyle);

            m_arlExtenDataTableStyleColumn.Add(m_objNewColumn("检验项目", "check_item_name_vchr", 120, true));
            m_arlExtenDataTableStyleColumn.Add(m_objNewColumn("结果", "result_vchr", 80, false));

            m_objColumnResult.TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            m_objColumnResult.WidthChanged += new EventHandler(M_objColumnResult_WidthChanged);
        }

        private static DataGridTextBoxColumn m_objNewColumn(string p_strHeader, string p_strMapping, int p_intWidth, bool p_blnReadOnly)
        {
            DataGridTextBoxColumn objCol = new DataGridTextBoxColumn();
            objCol.HeaderText = p_strHeader;
            objCol.MappingName = p_strMapping;
            objCol.Width = p_intWidth;
            objCol.ReadOnly = p_blnReadOnly;
            objCol.NullText = "";
            return objCol;
        }

        private void frmHandInputReport_Load(object sender, EventArgs e)
        {
            m_dtpFromDate.Value = DateTime.Today;
            m_dtpToDate.Value = DateTime.Today;
            m_cboSex.Items.AddRange(new object[] { "男", "女" });
            m_cboAgeUnit.Items.AddRange(new object[] { "岁", "月", "天", "小时" });
            DataTable dtbPatientType = new DataTable("patienttype");
            dtbPatientType.Columns.Add("value", typeof(int));
            dtbPatientType.Columns.Add("text", typeof(string));
            dtbPatientType.Rows.Add((int)LisPatientType.Inpatient, "住院");
            dtbPatientType.Rows.Add((int)LisPatientType.Outpatient, "门诊");
            dtbPatientType.Rows.Add((int)LisPatientType.PEpatient, "体检");
            m_cboPatientType.DisplayMember = "text";
            m_cboPatientType.ValueMember = "value";
            m_cboPatientType.DataSource = dtbPatientType;

            m_lstCtlEnable.AddRange(new System.Windows.Forms.Control[] { m_txtPatientName, m_cboSex, m_txtAge, m_cboAgeUnit, m_dtBirthDay,
                m_cboPatientType, m_txtInhospNO, m_txtBedNO, m_txtAppDept, m_txtAppDoct, m_dtpAppDate, m_chkEmergency, m_chkSpecial, m_rtbDiagnose });

            DataTable dtbSampleType = null;
            new clsDcl_HandInputReport().m_lngQryAllSampleType(out dtbSampleType);
            if (dtbSampleType != null)
            {
                m_cboSampleType.DisplayMember = "sample_type_desc_vchr";
                m_cboSampleType.ValueMember = "sample_type_id_chr";
                m_cboSampleType.DataSource = dtbSampleType;
            }
            m_cboCheckDeviceList.m_mthInitDevice();
            ctlLISDeviceAuto.m_mthInitDevice();

            InitializeTemplate();
            m_mthInitRichTextBox();

            m_frmValue = new frmValueTemplate();
            m_frmValue.evtValueReturn += new dlgValueReturnEventHandler(m_frmValue_evtValueReturn);
            m_frmValue.evtDefaultValueChange += new dlgDefaultValueChangeEventHandler(m_frmValue_evtDefaultValueChange);

            m_objController.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            m_objController.m_mthInit();
            if (m_objController.m_dtbResult != null)
            {
                if (m_objController.m_dtbResult.Columns.Contains("invisible"))
                {
                    m_objController.m_dtbResult.DefaultView.RowFilter = "invisible is null or invisible = 0";
                }
                m_dtgResultList.DataSource = m_objController.m_dtbResult.DefaultView;
            }
            if (clsPreferenceReportInput.m_objLISCustomGroup != null)
            {
                m_llbCustomGroup.Text = clsPreferenceReportInput.m_strLISCustomGroupName;
            }
            m_mthResetAll();
        }

        private void frmHandInputReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                m_mthShortCutKey_F4();
                e.Handled = true;
            }
        }
        #endregion

        #region 查询
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            m_mthQuery(null, null);
        }

        /// <summary>
        /// 按查询条件查询申请; 有仪器时只查该仪器(及条码)的申请。只填了条码时按条码查
        /// </summary>
        internal void m_mthQuery(string p_strDeviceID, string p_strBarCode)
        {
            Cursor.Current = Cursors.WaitCursor;
            clsLisApplLight_VO[] objAppArr = null;
            long lngRes = 0;
            string strBarCode = m_txtBarCodeQuery.Text.Trim();
            if (string.IsNullOrEmpty(p_strDeviceID) && !string.IsNullOrEmpty(strBarCode))
            {
                lngRes = m_objController.m_lngQueryApplByBarCode(strBarCode, out objAppArr);
            }
            else
            {
                lngRes = m_objController.m_lngQuery(m_objGetSchVO(), out objAppArr, p_strDeviceID, p_strBarCode);
            }

            m_dtgReportList.SelectionChanged -= new EventHandler(m_dtgReportList_SelectionChanged);
            m_dtgReportList.Rows.Clear();
            if (lngRes > 0 && objAppArr != null)
            {
                foreach (clsLisApplLight_VO objApp in objAppArr)
                {
                    m_intReportDataGridViewNewRow(objApp);
                }
            }
            m_dtgReportList.ClearSelection();
            m_dtgReportList.SelectionChanged += new EventHandler(m_dtgReportList_SelectionChanged);
            m_mthResetAll();
            if (m_dtgReportList.Rows.Count > 0)
            {
                m_dtgReportList.CurrentCell = m_dtgReportList.Rows[0].Cells[colCheckNO.Name];
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        private clsLISApplicationSchVO m_objGetSchVO()
        {
            clsLISApplicationSchVO objSch = new clsLISApplicationSchVO();
            objSch.m_strBarCode = m_txtBarCodeQuery.Text.Trim();
            objSch.m_strPatientCardNO = m_txtPatientCardNO.Text.Trim();
            objSch.m_strInhospNO = m_txtInHjalririaNo.Text.Trim();
            objSch.m_strPatientCheckNO = m_txtPatientCheckNO.Text.Trim();
            objSch.m_strAppDept = m_txtAppDeptQuery.SelectedValue;
            objSch.m_strAuditDoctor = m_txtAuditDoctor.SelectedValue;
            if (m_cboCheckCategory.SelectedValue != null)
            {
                objSch.m_strAppCategory = m_cboCheckCategory.SelectedValue.ToString().Trim();
            }
            objSch.m_strConfirmedDateBegin = m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
            objSch.m_strConfirmedDateEnd = m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59");
            List<string> lstAppUnitID = new List<string>();
            foreach (ListViewItem objItem in m_lsvAppUnitQuery.CheckedItems)
            {
                lstAppUnitID.Add(objItem.Tag.ToString());
            }
            if (lstAppUnitID.Count > 0)
            {
                objSch.m_strApplyUnitIDArr = lstAppUnitID.ToArray();
            }
            return objSch;
        }

        /// <summary>
        /// 申请加入列表
        /// </summary>
        /// <returns>新行的行号</returns>
        internal int m_intReportDataGridViewNewRow(clsLisApplLight_VO p_objApp)
        {
            int intIndex = m_dtgReportList.Rows.Add();
            DataGridViewRow dgvRow = m_dtgReportList.Rows[intIndex];
            dgvRow.Cells[colTag.Name].Value = p_objApp;
            dgvRow.Cells[colCheckNO.Name].Value = p_objApp.m_strForm_no_chr;
            dgvRow.Cells[colPatientName.Name].Value = p_objApp.m_strPatientName;
            dgvRow.Cells[colStatus.Name].Value = p_objApp.m_enuReportStatus == LisReportStatus.Commited ? "√" : "";
            dgvRow.Cells[colPrintStatus.Name].Value = p_objApp.m_intReportPrint > 0 ? "√" : "";
            dgvRow.Cells[colItemName.Name].Value = p_objApp.m_strCheckContent;
            dgvRow.Cells[colAcceptDate.Name].Value = p_objApp.m_strAppAcceptDate;
            return intIndex;
        }
        #endregion

        #region 申请
        private void m_btnNewApp_Click(object sender, EventArgs e)
        {
            m_mthNew();
        }

        private void m_btnModiryApp_Click(object sender, EventArgs e)
        {
            if (m_btnModiryApp.Text == "修改")
            {
                if (m_objController.m_objLISInfoVO != null && !m_objController.m_blnCanModifyAppInfo(m_objController.m_objLISInfoVO))
                {
                    ShowMessage("已超过可修改病人申请信息的时间！");
                    return;
                }
                m_btnModiryApp.Text = "取消";
                m_palBaseInfoInput.Enabled = true;
                foreach (System.Windows.Forms.Control ctl in m_lstCtlEnable)
                {
                    ctl.Enabled = true;
                }
                m_txtPatientCard.Enabled = true;
                m_txtCheckNO.Enabled = true;
                m_cboSampleType.Enabled = true;
                m_cboSampleStatus.Enabled = true;
                m_rtbAppSummary.Enabled = true;
                m_btnSaveApp.Enabled = true;
            }
            else
            {
                m_dtgReportList_SelectionChanged(null, null);
            }
        }

        private void m_btnSaveApp_Click(object sender, EventArgs e)
        {
            if (m_blnAddNewAppl)
            {
                m_mthShortCutKey_F4();
            }
            else
            {
                m_objController.m_mthSaveApp(null);
            }
        }

        private void m_btnSelectCheck_Click(object sender, EventArgs e)
        {
            m_mthShortCutKey_F4();
        }

        /// <summary>
        /// 选择申请单元: 单一模式切换查找面板, 多项模式打开选择窗体
        /// </summary>
        internal void m_mthShortCutKey_F4()
        {
            if (clsPreferenceReportInput.m_intSelectAppUnitModel == 0)
            {
                m_mthSetAddApplyUnit();
            }
            else
            {
                m_mthSelectAppUnitOldModel();
            }
        }

        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            m_mthDelete();
        }

        /// <summary>
        /// 关联病人: 按住院号, 无住院号时按诊疗卡号
        /// </summary>
        private void m_btnAssociated_Click(object sender, EventArgs e)
        {
            if (m_dtgReportList.SelectedRows.Count == 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(m_txtInhospNO.Text.Trim()))
            {
                m_btnAssociatedAdd(m_txtInhospNO.Text.Trim(), ((int)LisPatientType.Inpatient).ToString(), LoginInfo.m_strEmpID);
            }
            else if (!string.IsNullOrEmpty(m_txtPatientCard.Text.Trim()))
            {
                m_btnAssociatedAdd(m_txtPatientCard.Text.Trim(), ((int)LisPatientType.Outpatient).ToString(), LoginInfo.m_strEmpID);
            }
            else
            {
                ShowMessage("请输入住院号或诊疗卡号！");
            }
        }

        /// <summary>
        /// 界面上的申请信息写入申请VO
        /// </summary>
        internal void m_mthGetAppInfoFromView(clsLisInfAppMain_VO p_objAppMain)
        {
            p_objAppMain.m_strCheckFrom_NO = m_txtCheckNO.Text.Trim();
            p_objAppMain.m_strPatientName = m_txtPatientName.Text.Trim();
            p_objAppMain.m_strSex = m_cboSex.Text.Trim();
            p_objAppMain.m_strAge = m_txtAge.Text.Trim();
            p_objAppMain.m_strBirthDate = m_dtBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss");
            if (m_cboPatientType.SelectedValue != null)
            {
                p_objAppMain.m_enuPatientType = (LisPatientType)Convert.ToInt32(m_cboPatientType.SelectedValue);
            }
            p_objAppMain.m_strInPatientID = m_txtInhospNO.Text.Trim();
            p_objAppMain.m_strBedNO = m_txtBedNO.Text.Trim();
            p_objAppMain.m_strAppDeptID = m_txtAppDept.SelectedValue;
            p_objAppMain.m_strAppDoctorID = m_txtAppDoct.SelectedValue;
            p_objAppMain.m_strAppDate = m_dtpAppDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            if (m_cboSampleType.SelectedValue != null)
            {
                p_objAppMain.m_strSampleTypeID = m_cboSampleType.SelectedValue.ToString().Trim();
            }
            p_objAppMain.m_strSampleStatus = m_cboSampleStatus.Text;
            p_objAppMain.m_intEMERGENCY_INT = m_chkEmergency.Checked ? 1 : 0;
            p_objAppMain.m_intSPECIAL_INT = m_chkSpecial.Checked ? 1 : 0;
            p_objAppMain.m_strDiagnose = m_rtbDiagnose.Text;
            p_objAppMain.m_strAppSummary = m_rtbAppSummary.Text;
            p_objAppMain.m_strPatientCardID = m_txtPatientCard.Text.Trim();
            p_objAppMain.m_strPATIENTID = m_txtPatientID.Text.Trim();
            p_objAppMain.m_strAcceptDate = m_dtpAcceptDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            p_objAppMain.m_strCUSTOM_GROUP_ID_CHR = clsPreferenceReportInput.m_strLISCustomGroupID;
        }

        /// <summary>
        /// 选定申请医生后按医生带出申请科室
        /// </summary>
        internal void m_mthAppDoct_KeyDown()
        {
            DataTable dtbMap = m_objController.m_dtAppEmpDeptMap;
            string strEmpID = m_txtAppDoct.SelectedValue;
            if (dtbMap == null || string.IsNullOrEmpty(strEmpID)
                || !dtbMap.Columns.Contains("empid_chr") || !dtbMap.Columns.Contains("deptid_chr"))
            {
                return;
            }
            DataRow[] drArr = dtbMap.Select("empid_chr = '" + strEmpID.Replace("'", "''") + "'");
            if (drArr.Length > 0)
            {
                m_txtAppDept.SelectedValue = drArr[0]["deptid_chr"].ToString().Trim();
            }
        }
        #endregion

        #region 报告
        private void m_btnSaveReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_objController.m_blnSaveReport();
            Cursor.Current = Cursors.Default;
        }

        private void m_btnConfirmReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_objController.m_mthConfirmReport();
            Cursor.Current = Cursors.Default;
        }

        private void m_btnUndoConfirmReport_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUndoConfirmReport();
        }

        /// <summary>
        /// 使用值模板时, 进入结果列的单元格即按该项目的模板值显示下拉框
        /// </summary>
        private void m_dtgResultList_CurrentCellChanged(object sender, EventArgs e)
        {
            comboBox1.Hide();
            DataView dtvResult = m_dtgResultList.DataSource as DataView;
            DataGridCell objCell = m_dtgResultList.CurrentCell;
            if (!m_BlnUseValueTemplate || dtvResult == null || objCell.RowNumber < 0 || objCell.RowNumber >= dtvResult.Count
                || objCell.ColumnNumber != m_objTableStyle.GridColumnStyles.IndexOf(m_objColumnResult))
            {
                m_dtrCurValueTemplateRow = null;
                return;
            }
            m_intRowIndex = objCell.RowNumber;
            m_dtrCurValueTemplateRow = dtvResult[m_intRowIndex].Row;
            string strCategory = dtvResult.Table.Columns.Contains("check_category_id_chr") ? m_dtrCurValueTemplateRow["check_category_id_chr"].ToString().Trim() : "";
            string strSampleType = m_cboSampleType.SelectedValue == null ? "" : m_cboSampleType.SelectedValue.ToString().Trim();
            string strItemID = m_dtrCurValueTemplateRow["check_item_id_chr"].ToString().Trim();
            BindComboBox1(strCategory, strSampleType, strItemID);
            Rectangle rectCell = m_dtgResultList.GetCurrentCellBounds();
            IntComboBox1(rectCell.Location, rectCell.Width, rectCell.Height, m_dtrCurValueTemplateRow["result_vchr"].ToString());

            clsLisTemplateItem_VO objTemplate = null;
            clsLisTemplateDetail_VO[] objDetailArr = null;
            m_objController.m_lngGetAllTemplateInfoByCheckItemID(strCategory, strSampleType, strItemID, out objTemplate, out objDetailArr);
            m_frmValue.m_mthSetTemplate(objDetailArr);
        }
        #endregion

        #region 其它
        /// <summary>
        /// 专业组登录
        /// </summary>
        internal void m_mthLoginCustomGroup()
        {
            clsLISCustomGroup_VO objGroup = null;
            long lngRes = clsLisCustomGroupLogin.GroupLogin(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objGroup);
            if (lngRes > 0 && objGroup != null)
            {
                clsPreferenceReportInput.m_objLISCustomGroup = objGroup;
                m_llbCustomGroup.Text = objGroup.m_strCUTOM_GROUP_NAME_CHR;
                m_mthResetAll();
            }
        }

        /// <summary>
        /// 提示
        /// </summary>
        internal void ShowMessage(string p_strMessage)
        {
            MessageBox.Show(this, p_strMessage, m_objController.m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
