// 本窗体不在树中, 按其控制器 clsCtl_NewGZRailWay_ZY 写出: 新铁路医保住院费用上传.
// 载入: 选业务/待遇类型 (frmYB_NewGZRailway_ChooseType, 住院; 不选则只可查看费用), 读医保参数 (m_mthGetConnParm), 费用统计类型对照, 初始化接口;
// 病人信息栏 (177 的 ucIpdPatientInfo) 选定病人后列出费用 (m_mthShowAllFeeDetail), 并以住院号查中心入院登记 (BIZC200301, 同住院取消窗体) 存入 dicRegBizinfo;
// 全选/反选/勾选合计, "上传" (m_lngSendYbDate), "已上传" (m_mthGetHasSendData, 可删除), "设为未上传" (m_mthSetUnUpload).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 新铁路医保住院费用上传
    /// </summary>
    public class frmYB_NewGZRailway_ZY_Main : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        internal List<string> GZYBPaytypeGZGT = new List<string>();
        internal string m_strHospcode = string.Empty;
        internal clsYBConnectParm_VO m_objYBConnParm = null;
        internal string m_strCenterID = "620013";
        internal string m_strBizType = string.Empty;
        internal string m_strTreatmentType = string.Empty;
        /// <summary>
        /// 中心费用统计类型对照 (histypecode -> centertyecode/centertyename)
        /// </summary>
        internal DataTable dtbChargeType = null;
        /// <summary>
        /// 中心入院登记信息 (serial_no, indi_id, ...)
        /// </summary>
        internal Dictionary<string, string> dicRegBizinfo = new Dictionary<string, string>();
        internal IntPtr pInterface = IntPtr.Zero;
        internal List<clsGTYB_VO> m_objGTYBVoArr = new List<clsGTYB_VO>();
        internal clsDcl_InsGZYB objCharge = new clsDcl_InsGZYB();
        #endregion

        #region 控件
        internal jalmeDor.Ins.CPPJ3YB.Gui.ucIpdPatientInfo ucPatientInfo;
        internal RadioButton rdoAll;
        internal RadioButton rdoNoSend;
        internal RadioButton rdoSend;
        internal Button btnSelectAll;
        internal Button btnOppSelect;
        internal Button btnUpload;
        internal Button btnHasSend;
        internal Button btnSetUnUpload;
        internal Button btnClose;
        internal Label lblTotalMny;
        internal Label lblSelectMny;
        internal Label labLoading;
        internal DataGridView m_gdvChargeDetail;
        #endregion

        public frmYB_NewGZRailway_ZY_Main()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_NewGZRailWay_ZY();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_NewGZRailWay_ZY m_objCtl
        {
            get { return (clsCtl_NewGZRailWay_ZY)objController; }
        }

        private Button m_btnNew(string p_strText, int p_intX, int p_intY, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Location = new Point(p_intX, p_intY);
            btn.Size = new Size(90, 28);
            btn.Click += p_evtClick;
            this.Controls.Add(btn);
            return btn;
        }

        private RadioButton m_rdoNew(string p_strText, int p_intX, int p_intY)
        {
            RadioButton rdo = new RadioButton();
            rdo.Text = p_strText;
            rdo.Location = new Point(p_intX, p_intY);
            rdo.Size = new Size(70, 24);
            rdo.CheckedChanged += new EventHandler(this.rdoFilter_CheckedChanged);
            this.Controls.Add(rdo);
            return rdo;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labLoading = new Label();
            this.labLoading.Size = new Size(400, 40);
            this.labLoading.Location = new Point(300, 260);
            this.labLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.labLoading.BorderStyle = BorderStyle.FixedSingle;
            this.labLoading.BackColor = Color.LightYellow;
            this.labLoading.Visible = false;
            this.Controls.Add(this.labLoading);

            this.ucPatientInfo = new jalmeDor.Ins.CPPJ3YB.Gui.ucIpdPatientInfo();
            this.ucPatientInfo.Location = new Point(0, 0);
            this.ucPatientInfo.Dock = DockStyle.Top;
            this.ucPatientInfo.PatientChanged += new EventHandler(this.ucPatientInfo_PatientChanged);
            this.Controls.Add(this.ucPatientInfo);

            int intTop = 34;
            this.rdoAll = m_rdoNew("全部", 12, intTop + 2);
            this.rdoNoSend = m_rdoNew("未上传", 84, intTop + 2);
            this.rdoSend = m_rdoNew("已上传", 156, intTop + 2);
            this.btnSelectAll = m_btnNew("全选", 240, intTop, new EventHandler(this.btnSelectAll_Click));
            this.btnOppSelect = m_btnNew("反选", 334, intTop, new EventHandler(this.btnOppSelect_Click));
            this.btnUpload = m_btnNew("上传(&U)", 428, intTop, new EventHandler(this.btnUpload_Click));
            this.btnHasSend = m_btnNew("已上传明细", 522, intTop, new EventHandler(this.btnHasSend_Click));
            this.btnSetUnUpload = m_btnNew("设为未上传", 616, intTop, new EventHandler(this.btnSetUnUpload_Click));
            this.btnClose = m_btnNew("关闭(&C)", 710, intTop, new EventHandler(this.btnClose_Click));

            this.m_gdvChargeDetail = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).BeginInit();
            this.m_gdvChargeDetail.Location = new Point(12, intTop + 34);
            this.m_gdvChargeDetail.Size = new Size(1000, 420);
            this.m_gdvChargeDetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.m_gdvChargeDetail.AllowUserToAddRows = false;
            this.m_gdvChargeDetail.AllowUserToDeleteRows = false;
            this.m_gdvChargeDetail.ReadOnly = true;
            this.m_gdvChargeDetail.RowHeadersVisible = false;
            this.m_gdvChargeDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 列序与控制器 m_mthShowAllFeeDetail 给出的 27 项相同, 其它方法按列名取值
            string[,] arrCol = new string[,] {
                { "selectflag", "选择" }, { "no", "序号" }, { "orderno", "医嘱号" }, { "invoname", "发票分类" }, { "itemcode", "项目编码" },
                { "itemname", "项目名称" }, { "standard", "规格" }, { "model", "剂型" }, { "nums", "数量" }, { "unit", "单位" },
                { "price", "单价" }, { "usageFlag", "出院带药" }, { "money", "金额" }, { "begindate", "费用日期" }, { "precent", "自费比例" },
                { "selfmoney", "自费金额" }, { "status", "状态" }, { "itemType", "项目类别" }, { "hosSerial", "费用流水号" }, { "oppSerialFee", "原费用流水号" },
                { "struts", "结算状态" }, { "sendFlag", "上传标志" }, { "itemid", "收费项目ID" }, { "invtype", "住院发票类型" }, { "invtypename", "住院发票名称" },
                { "stat_type", "中心统计类型" }, { "stat_name", "中心统计名称" } };
            for (int i = 0; i < arrCol.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = arrCol[i, 0];
                col.HeaderText = arrCol[i, 1];
                col.Width = (arrCol[i, 0] == "itemname") ? 180 : 70;
                this.m_gdvChargeDetail.Columns.Add(col);
            }
            this.m_gdvChargeDetail.CellClick += new DataGridViewCellEventHandler(this.m_gdvChargeDetail_CellClick);
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).EndInit();
            this.Controls.Add(this.m_gdvChargeDetail);

            Label lblTotal = new Label();
            lblTotal.Text = "费用合计:";
            lblTotal.Location = new Point(12, intTop + 464);
            lblTotal.Size = new Size(70, 20);
            lblTotal.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(lblTotal);
            this.lblTotalMny = new Label();
            this.lblTotalMny.Location = new Point(84, intTop + 464);
            this.lblTotalMny.Size = new Size(120, 20);
            this.lblTotalMny.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(this.lblTotalMny);
            Label lblSelect = new Label();
            lblSelect.Text = "选中合计:";
            lblSelect.Location = new Point(220, intTop + 464);
            lblSelect.Size = new Size(70, 20);
            lblSelect.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(lblSelect);
            this.lblSelectMny = new Label();
            this.lblSelectMny.Location = new Point(292, intTop + 464);
            this.lblSelectMny.Size = new Size(120, 20);
            this.lblSelectMny.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(this.lblSelectMny);

            this.ClientSize = new Size(1024, intTop + 494);
            this.Text = "铁路医保住院费用上传";
            this.Load += new EventHandler(this.frmYB_NewGZRailway_ZY_Main_Load);
            this.ResumeLayout(false);
        }

        private void frmYB_NewGZRailway_ZY_Main_Load(object sender, EventArgs e)
        {
            try
            {
                if (clsInsGZYBPublic.htYBConfig.Count == 0)
                {
                    new clsInsGZYBPublic().m_mthGetYBConnectPara();
                }
                m_objCtl.m_mthGetConnParm();
                m_objCtl.m_lngGetGZRailwayChargeTypeInfo();
            }
            catch (Exception ex)
            {
                m_mthSetEnabled(false);
                MessageBox.Show("读取铁路医保参数失败(t_sys_config): " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            rdoAll.Checked = true;

            frmYB_NewGZRailway_ChooseType frm = new frmYB_NewGZRailway_ChooseType();
            frm.m_strFlag = 1;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                // 未选业务类型: 不能与中心交易, 只可查看费用
                m_mthSetEnabled(false);
                return;
            }
            m_strBizType = frm.m_strBizType;
            m_strTreatmentType = frm.m_strTreatmentType;
            m_strCenterID = frm.m_strCenterID;
            this.Text += "  -- " + frm.m_strYBTypeName;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!clsCtl_NewGZRailwayUtil.m_mthInit(m_objYBConnParm, out pInterface))
                {
                    m_mthSetEnabled(false);
                }
            }
            catch (Exception ex)
            {
                m_mthSetEnabled(false);
                MessageBox.Show("铁路医保接口初始化失败: " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_mthSetEnabled(bool p_blnEnabled)
        {
            btnUpload.Enabled = p_blnEnabled;
            btnHasSend.Enabled = p_blnEnabled;
        }

        private void ucPatientInfo_PatientChanged(object sender, EventArgs e)
        {
            dicRegBizinfo.Clear();
            rdoAll.Checked = true;
            m_mthShowFee();
            if (pInterface != IntPtr.Zero && ucPatientInfo.BihPatient_VO != null)
            {
                m_mthShowLoading("正在获取入院登记信息...");
                try
                {
                    m_mthGetRegisterInfo(ucPatientInfo.BihPatient_VO.Zyh);
                }
                finally
                {
                    m_mthHideLoading();
                }
            }
        }

        /// <summary>
        /// 以住院号查中心入院登记, 取第一条
        /// </summary>
        private void m_mthGetRegisterInfo(string p_strZyh)
        {
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC200301") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "from_date", DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "to_date", DateTime.Now.ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_flag", "1");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "exec_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_name", "patient_id");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_value", p_strZyh);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);
            if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            StringBuilder sb = new StringBuilder(5000);
            if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "info") > 0 && clsCtl_NewGZRailwayUtil.getrowcount(pInterface) > 0)
            {
                foreach (string strKey in new string[] { "hjalriria_id", "indi_id", "serial_no", "biz_type", "end_flag", "disease", "name", "begin_date" })
                {
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, strKey, sb);
                    dicRegBizinfo[strKey] = sb.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// 按上传标志过滤后列出费用
        /// </summary>
        private void m_mthShowFee()
        {
            if (ucPatientInfo.dtDayAccountDetial == null)
            {
                m_gdvChargeDetail.Rows.Clear();
                return;
            }
            DataView dv = new DataView(ucPatientInfo.dtDayAccountDetial);
            if (ucPatientInfo.dtDayAccountDetial.Columns.Contains("sendflag_int"))
            {
                if (rdoNoSend.Checked)
                {
                    dv.RowFilter = "sendflag_int = 0";
                }
                else if (rdoSend.Checked)
                {
                    dv.RowFilter = "sendflag_int <> 0";
                }
            }
            m_objCtl.m_mthShowAllFeeDetail(dv);
            lblSelectMny.Text = "";
        }

        private void rdoFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_mthShowFee();
            }
        }

        private void m_gdvChargeDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = m_gdvChargeDetail[0, e.RowIndex];
            cell.Value = (cell.Value != null && cell.Value.ToString() == "T") ? "F" : "T";
            m_objCtl.m_mthComputeSelect();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthSelectAll(true);
            m_objCtl.m_mthComputeSelect();
        }

        private void btnOppSelect_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthOppSelect();
            m_objCtl.m_mthComputeSelect();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (!m_objCtl.m_blCheckPatientInfo())
            {
                return;
            }
            m_objCtl.m_lngSendYbDate(pInterface);
        }

        private void btnHasSend_Click(object sender, EventArgs e)
        {
            if (!m_objCtl.m_blCheckPatientInfo())
            {
                return;
            }
            m_objCtl.m_mthGetHasSendData(pInterface);
        }

        private void btnSetUnUpload_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthSetUnUpload();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 等待信息
        internal void m_mthShowLoading(string p_strMsg)
        {
            labLoading.Text = p_strMsg;
            labLoading.BringToFront();
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }

        internal void m_mthHideLoading()
        {
            labLoading.Hide();
            this.Enabled = true;
        }
        #endregion
    }
}
