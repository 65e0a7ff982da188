using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.Interface;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊收费: a patient's recipes from the doctor's station are read by card number into the grid and charged
    /// through the settlement screen (frmOPReckoning), which saves the charge and numbers its invoice.
    /// No file of the tree held this screen; written from its controller (clsCtl_OPCharge) and the screens that
    /// take it as their parent (frmOPReckoning, frmOPChargeReturn): each control by the name and type they use,
    /// laid out plainly.
    /// </summary>
    public class frmOPCharge : frmMDI_Child_Base
    {
        #region 控件
        internal ctlPatientBasicInfo m_PatientBasicInfo;
        internal List<ctlPatientBasicInfo> m_PatientBasicInfoList = new List<ctlPatientBasicInfo>();
        internal ctlDataGrid ctlDataGrid1;
        internal Button btSave;
        internal Button btnReturn;
        internal Button btnClear;
        internal Button btnClose;
        internal ComboBox m_cmbRecipeType;
        internal ComboBox cboItemClass;
        internal NumericUpDown numericUpDown1;
        internal TextBox txtIDcard;
        internal TextBox txtInsuranceID;
        internal TextBox m_txtInvoiceNO;
        internal TextBox txtLoadRecipeNO;
        internal CheckBox chkDefaultItem;
        internal CheckBox chkHjalriria;
        internal CheckBox chkMultiPeopleCharge;
        internal CheckBox m_checkBox;
        internal Label lblDiagnose;
        internal Label lblItemRowNums;
        internal Label lblTotal;
        internal Label lblPriorChargeInfo1;
        internal Label lblPriorChargeInfo2;
        /// <summary>单据打印 (DataWindow)</summary>
        internal Sybase.DataWindow.DataWindowControl dwc;
        #endregion

        #region 变量
        internal int rowNO = 0;
        internal bool IsSave = true;
        internal bool isMulti = false;
        internal bool m_blnMergeRecipe = false;
        internal bool m_blEvaluation = false;
        internal int LastInvoiceType = 0;
        internal string set9041 = "";
        internal string m_checkEmergency_3y = string.Empty;
        internal OutPatientCharge objCalCharge = new OutPatientCharge();
        internal clsInsInterface objInsInterface_Gxjs = new clsInsInterface();
        internal jalmeDor.Opd.Charge.Led.frmOPCharge_Lcd m_objOPCharge_Lcd;
        internal jalmeDor.Opd.Charge.Led.clsOPCharge_Led m_objOPCharge_Led;
        #endregion

        public frmOPCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_OPCharge();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_OPCharge Controller
        {
            get { return (clsCtl_OPCharge)objController; }
        }

        private void InitializeComponent()
        {
            this.Text = "门诊收费";
            this.Size = new Size(1100, 700);
            m_PatientBasicInfo = new ctlPatientBasicInfo { Dock = DockStyle.Top };
            m_PatientBasicInfo.txtCardID.KeyDown += new KeyEventHandler(txtCardID_KeyDown);

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 62 };
            m_cmbRecipeType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90, Tag = "0" };
            m_cmbRecipeType.Items.AddRange(new object[] { "普通处方" });
            m_cmbRecipeType.SelectedIndex = 0;
            cboItemClass = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            numericUpDown1 = new NumericUpDown { Width = 50, Minimum = 0, Maximum = 99, Value = 1 };
            txtIDcard = new TextBox { Width = 150 };
            txtInsuranceID = new TextBox { Width = 110 };
            m_txtInvoiceNO = new TextBox { Width = 110 };
            txtLoadRecipeNO = new TextBox { Width = 130 };
            chkDefaultItem = new CheckBox { Text = "默认项目", AutoSize = true };
            chkHjalriria = new CheckBox { Text = "院内", AutoSize = true };
            chkMultiPeopleCharge = new CheckBox { Text = "多人收费", AutoSize = true };
            m_checkBox = new CheckBox { Text = "急诊", AutoSize = true };
            m_mthAddRow(pnlTop, "处方类型", m_cmbRecipeType, "中药付数", numericUpDown1, "身份证", txtIDcard, "医保号", txtInsuranceID,
                "发票号", m_txtInvoiceNO, "处方号", txtLoadRecipeNO, null, chkDefaultItem, null, chkHjalriria, null, chkMultiPeopleCharge, null, m_checkBox, null, cboItemClass);

            lblDiagnose = new Label { Dock = DockStyle.Top, Height = 22 };

            ctlDataGrid1 = new ctlDataGrid { Dock = DockStyle.Fill, ReadOnly = true };
            ctlDataGrid1.BeginInit();
            string[] strHeads = { "编码", "", "数量", "名称", "发票类别", "规格", "单位", "单价", "金额", "发票类别ID", "药房代码", "收费项目ID", "执行科室", "行号", "比例", "折扣",
                "核算类别", "序号", "用法", "频率", "剂量", "天数", "剂量单位", "申请单", "自付", "皮试", "备注", "处方号", "附加项父ID", "附加基数", "用法项父ID", "用法基数",
                "执行科室ID", "医嘱ID", "医嘱基数", "医保编码", "默认项目", "执行标志", "", "", "", "单位类型", "医生站", "中间包装", "", "药房标志", "院内使用次数", "", "检查部位",
                "", "", "标本", "", "", "自带药", "中药用法", "组合折扣", "套餐折扣" };
            for (int i = 0; i < strHeads.Length; i++)
            {
                ctlDataGrid1.Columns.Add(new clsColumnInfo { HeadText = strHeads[i], ColumnWidth = (i <= 8 || i == 12 || i == 27) && strHeads[i] != "" ? 80 : 0 });
            }
            foreach (string strName in new string[] { "isgrantmaterial", "limitdrugstate", "LIMITDRUGSUM", "SYNEVAN", "Colcflx", "Coltccfzk" })
            {
                ctlDataGrid1.Columns.Add(new clsColumnInfo { ColumnName = strName, HeadText = strName, ColumnWidth = 0 });
            }
            ctlDataGrid1.EndInit();
            ctlDataGrid1.m_evtCurrentCellChanged += new EventHandler(ctlDataGrid1_m_evtCurrentCellChanged);

            FlowLayoutPanel pnlBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            lblTotal = new Label { AutoSize = true, Font = new Font(this.Font.FontFamily, 12f), Margin = new Padding(3, 8, 20, 0) };
            lblItemRowNums = new Label { AutoSize = true, Margin = new Padding(3, 8, 20, 0) };
            lblPriorChargeInfo1 = new Label { AutoSize = true, Margin = new Padding(3, 8, 20, 0) };
            lblPriorChargeInfo2 = new Label { AutoSize = true, Margin = new Padding(3, 8, 20, 0) };
            btSave = new Button { Text = "结账(&S)", Width = 90 };
            btnReturn = new Button { Text = "退费(&R)", Width = 90 };
            btnClear = new Button { Text = "清空(&C)", Width = 90 };
            btnClose = new Button { Text = "关闭(&X)", Width = 90 };
            btSave.Click += new EventHandler(btSave_Click);
            btnReturn.Click += new EventHandler(btnReturn_Click);
            btnClear.Click += delegate { m_mthClearAlldata(); };
            btnClose.Click += delegate { this.Close(); };
            pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] { btSave, btnReturn, btnClear, btnClose, lblTotal, lblItemRowNums, lblPriorChargeInfo1, lblPriorChargeInfo2 });

            dwc = new Sybase.DataWindow.DataWindowControl { Visible = false };
            this.Controls.Add(ctlDataGrid1);
            this.Controls.Add(lblDiagnose);
            this.Controls.Add(pnlTop);
            this.Controls.Add(m_PatientBasicInfo);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(dwc);
            this.Load += new EventHandler(frmOPCharge_Load);
        }

        private static void m_mthAddRow(FlowLayoutPanel p_pnl, params object[] p_objLabelAndControls)
        {
            for (int i = 0; i < p_objLabelAndControls.Length; i += 2)
            {
                if (p_objLabelAndControls[i] != null)
                {
                    p_pnl.Controls.Add(new Label { Text = (string)p_objLabelAndControls[i], AutoSize = true, Margin = new Padding(3, 7, 0, 0) });
                }
                p_pnl.Controls.Add((System.Windows.Forms.Control)p_objLabelAndControls[i + 1]);
            }
        }

        private void frmOPCharge_Load(object sender, EventArgs e)
        {
            clsOpdInvoice objInvoice = new clsOpdInvoice();
            string strInvoiceNo = objInvoice.m_strGetCurrInvoiceNo(LoginInfo.m_strEmpID, 1);
            // The cashier's number record can lag behind the invoices written (a settlement that saved but did not return,
            // e.g. a partial refund's): start on the first number no invoice holds yet.
            for (int i = 0; i < 100 && strInvoiceNo != "" && objInvoice.m_blnCheckInvoIsUsed(strInvoiceNo); i++)
            {
                strInvoiceNo = objInvoice.m_strNextInvoiceNo(strInvoiceNo);
            }
            m_txtInvoiceNO.Text = strInvoiceNo;
            m_PatientBasicInfo.txtCardID.Focus();
        }

        private void txtCardID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_PatientBasicInfo.txtCardID.Text.Trim() != "")
            {
                Controller.m_mthFindPatientByCardNo(m_PatientBasicInfo.txtCardID.Text.Trim());
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthReckoning();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            frmOPChargeReturn frm = new frmOPChargeReturn(this);
            frm.ShowDialog();
        }

        internal void ctlDataGrid1_m_evtCurrentCellChanged(object sender, EventArgs e)
        {
            m_mthShowSum();
        }

        /// <summary>
        /// 合计金额与项目数
        /// </summary>
        internal void m_mthShowSum()
        {
            decimal decTotal = 0;
            for (int i = 0; i < ctlDataGrid1.RowCount; i++)
            {
                decTotal += clsOpdPublic.m_decConvertObjToDecimal(ctlDataGrid1[i, 8]);
            }
            lblTotal.Text = "合计：" + decTotal.ToString("0.00");
            lblItemRowNums.Text = "项目数：" + ctlDataGrid1.RowCount.ToString();
        }

        /// <summary>
        /// 与表格列同名的空表 (整表载入用: 逐行追加时 Mono 的 DataGrid 不重排行)
        /// </summary>
        internal DataTable m_dtbNewGridTable()
        {
            DataTable dt = new DataTable();
            for (int c = 0; c < ctlDataGrid1.Columns.Count; c++)
            {
                string strName = ctlDataGrid1.Columns[c].ColumnName;
                dt.Columns.Add(string.IsNullOrEmpty(strName) ? "Column" + c.ToString() : strName);
            }
            return dt;
        }

        /// <summary>
        /// 删去表格中 p_blnRemove 为真的行
        /// </summary>
        internal void m_mthRemoveRows(Predicate<int> p_blnRemove)
        {
            DataTable dt = m_dtbNewGridTable();
            for (int i = 0; i < ctlDataGrid1.RowCount; i++)
            {
                if (p_blnRemove(i)) continue;
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count; c++) dr[c] = ctlDataGrid1[i, c];
                dt.Rows.Add(dr);
            }
            ctlDataGrid1.m_mthSetDataTable(dt);
        }

        /// <summary>
        /// 是否开了收费副屏
        /// </summary>
        internal bool m_blnGetChargeRightOpen()
        {
            return m_objOPCharge_Lcd != null && !m_objOPCharge_Lcd.IsDisposed;
        }

        /// <summary>
        /// 清空病人与处方, 等下一个病人
        /// </summary>
        internal void m_mthClearAlldata()
        {
            ctlDataGrid1.m_mthDeleteAllRow();
            m_PatientBasicInfo.PatientID = "";
            m_PatientBasicInfo.PatientCardID = "";
            m_PatientBasicInfo.PatientName = "";
            m_PatientBasicInfo.PayTypeID = "";
            m_PatientBasicInfo.RegisterID = "";
            m_PatientBasicInfo.DoctorID = "";
            m_PatientBasicInfo.DoctorName = "";
            m_PatientBasicInfo.DeptID = "";
            m_PatientBasicInfo.DeptName = "";
            btSave.Tag = null;
            txtIDcard.Text = "";
            txtInsuranceID.Text = "";
            lblDiagnose.Text = "";
            lblPriorChargeInfo2.Text = "";
            Controller.objHashTable.Clear();
            m_mthShowSum();
            m_PatientBasicInfo.txtCardID.Focus();
        }
    }
}
