using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 东莞PJ3医保住院费用上传：选住院病人（ucPatientInfo）后列出其费用明细（按日期范围），勾选后上传前置机，
    /// 显示医保登记状态，办理医保出院登记。由 clsCtl_MainControl 驱动。
    /// </summary>
    public class frmYB_GZCity_PJ3_Main : frmMDI_Child_Base
    {
        internal ucIpdPatientInfo ucPatientInfo;
        internal DateTimePicker dtpStartDate;
        internal DateTimePicker dtpEndDate;
        internal TextBox txtIDCard;
        internal TextBox txtInsureNo;
        internal TextBox m_txtYBStatus;
        internal Label lblTotalMny;
        internal Label lblSelectMny;
        internal DataGridView m_gdvChargeDetail;
        private Button btnQuery;
        private Button btnSelectAll;
        private Button btnSelectNone;
        private Button btnUpload;
        private Button btnOutHjalriria;
        private Button btnClose;

        /// <summary>
        /// 费用分类（typeid_chr、typename_vchr）
        /// </summary>
        internal DataTable dtCat;
        /// <summary>
        /// 病区（deptid_chr、deptname_vchr）
        /// </summary>
        internal DataTable dtDept;
        /// <summary>
        /// 员工（empid_chr、lastname_vchr）
        /// </summary>
        internal DataTable dtEmployee;
        /// <summary>
        /// 项目代码显示：0 项目助记码，其他 项目编码
        /// </summary>
        internal int ItemCodeType = 0;
        /// <summary>
        /// 是否显示差价（1 显示）
        /// </summary>
        internal int m_intDiffMedon = 0;

        public frmYB_GZCity_PJ3_Main()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MainControl();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MainControl m_objCtl
        {
            get { return (clsCtl_MainControl)this.objController; }
        }

        private void InitializeComponent()
        {
            ucPatientInfo = new ucIpdPatientInfo { Left = 6, Top = 4 };
            Label lblDate = new Label { Text = "费用日期", Left = 8, Top = 38, Width = 60 };
            dtpStartDate = new DateTimePicker { Left = 70, Top = 34, Width = 110, Format = DateTimePickerFormat.Short };
            Label lblTo = new Label { Text = "至", Left = 184, Top = 38, Width = 20 };
            dtpEndDate = new DateTimePicker { Left = 206, Top = 34, Width = 110, Format = DateTimePickerFormat.Short };
            dtpStartDate.Value = DateTime.Today.AddMonths(-1);
            btnQuery = new Button { Text = "查询", Left = 324, Top = 32, Width = 64 };
            Label lblIDCard = new Label { Text = "身份证", Left = 396, Top = 38, Width = 46 };
            txtIDCard = new TextBox { Left = 444, Top = 34, Width = 150 };
            Label lblInsure = new Label { Text = "交易登记号", Left = 600, Top = 38, Width = 70 };
            txtInsureNo = new TextBox { Left = 672, Top = 34, Width = 120 };
            m_txtYBStatus = new TextBox { Left = 798, Top = 34, Width = 90, ReadOnly = true };

            btnSelectAll = new Button { Text = "全选", Left = 8, Top = 64, Width = 64 };
            btnSelectNone = new Button { Text = "全不选", Left = 76, Top = 64, Width = 64 };
            btnUpload = new Button { Text = "上传明细", Left = 144, Top = 64, Width = 80 };
            btnOutHjalriria = new Button { Text = "出院登记", Left = 228, Top = 64, Width = 80 };
            btnClose = new Button { Text = "关闭", Left = 312, Top = 64, Width = 64 };
            Label lblTotal = new Label { Text = "合计", Left = 400, Top = 70, Width = 34 };
            lblTotalMny = new Label { Left = 436, Top = 70, Width = 120, ForeColor = Color.Blue };
            Label lblSelect = new Label { Text = "已选", Left = 560, Top = 70, Width = 34 };
            lblSelectMny = new Label { Left = 596, Top = 70, Width = 120, ForeColor = Color.Blue };

            m_gdvChargeDetail = new DataGridView
            {
                Left = 6,
                Top = 94,
                Width = 890,
                Height = 460,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false
            };
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn
            {
                Name = "selectflag",
                DataPropertyName = "selectflag",
                HeaderText = "选",
                TrueValue = "T",
                FalseValue = "F",
                Width = 30
            };
            m_gdvChargeDetail.Columns.Add(colSelect);
            string[,] arrCols = {
                { "serno", "serno", "序号" }, { "status", "status", "状态" }, { "colrq", "chargeactive_dat", "费用日期" },
                { "colxmdm", "colxmdm", "项目代码" }, { "colxmmc", "chargeitemname_chr", "项目名称" }, { "colgg", "spec_vchr", "规格" },
                { "coldj", "unitprice_dec", "单价" }, { "colsl", "amount_dec", "数量" }, { "colje", "newtotalmny", "金额" },
                { "colfpfl", "colfpfl", "发票分类" }, { "colszbq", "colszbq", "所在病区" }, { "colyzlx", "invoname", "医嘱类型" },
                { "collr", "collr", "录入人" }, { "colly", "colly", "来源" }, { "collimit", "msstate", "限量" },
                { "Col_pchargeid", "pchargeid_chr", "费用流水号" } };
            for (int i = 0; i < arrCols.GetLength(0); i++)
            {
                m_gdvChargeDetail.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = arrCols[i, 0],
                    DataPropertyName = arrCols[i, 1],
                    HeaderText = arrCols[i, 2],
                    ReadOnly = true
                });
            }

            ucPatientInfo.PatientChanged += new EventHandler(ucPatientInfo_PatientChanged);
            btnQuery.Click += delegate { m_objCtl.m_mthShowAllFeeDetail(""); };
            btnSelectAll.Click += delegate { m_objCtl.m_mthSelect(true); m_objCtl.m_mthComputeSelect(); };
            btnSelectNone.Click += delegate { m_objCtl.m_mthSelect(false); m_objCtl.m_mthComputeSelect(); };
            btnUpload.Click += delegate { m_objCtl.m_mthDetailUp(); };
            btnOutHjalriria.Click += new EventHandler(btnOutHjalriria_Click);
            btnClose.Click += delegate { this.Close(); };
            m_gdvChargeDetail.CurrentCellDirtyStateChanged += delegate
            {
                if (m_gdvChargeDetail.IsCurrentCellDirty)
                {
                    m_gdvChargeDetail.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            m_gdvChargeDetail.CellValueChanged += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    m_objCtl.m_mthComputeSelect();
                }
            };
            this.Load += new EventHandler(frmYB_GZCity_PJ3_Main_Load);

            this.Controls.AddRange(new Control[] { ucPatientInfo, lblDate, dtpStartDate, lblTo, dtpEndDate, btnQuery, lblIDCard, txtIDCard,
                lblInsure, txtInsureNo, m_txtYBStatus, btnSelectAll, btnSelectNone, btnUpload, btnOutHjalriria, btnClose,
                lblTotal, lblTotalMny, lblSelect, lblSelectMny, m_gdvChargeDetail });
            this.ClientSize = new Size(902, 560);
            this.Text = "东莞PJ3医保住院费用上传";
        }

        private void frmYB_GZCity_PJ3_Main_Load(object sender, EventArgs e)
        {
            // 员工、病区、费用分类字典（取不到时为带列的空表）
            clsDcl_Charge objDcl = new clsDcl_Charge();
            DataTable dtb = null;
            objDcl.m_lngGetEmployee(out dtb);
            dtEmployee = dtb ?? m_dtbEmpty("empid_chr", "lastname_vchr");
            dtb = null;
            objDcl.m_lngGetDeptArea(out dtb, 2);
            dtDept = dtb ?? m_dtbEmpty("deptid_chr", "deptname_vchr");
            dtb = null;
            objDcl.m_lngGetChargeItemCat(4, out dtb);
            dtCat = dtb ?? m_dtbEmpty("typeid_chr", "typename_vchr");
        }

        private static DataTable m_dtbEmpty(string p_strIdColumn, string p_strNameColumn)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add(p_strIdColumn);
            dtb.Columns.Add(p_strNameColumn);
            return dtb;
        }

        private void ucPatientInfo_PatientChanged(object sender, EventArgs e)
        {
            lblTotalMny.Text = string.Empty;
            lblSelectMny.Text = string.Empty;
            m_objCtl.m_mthShowPJ3Detail();
            m_objCtl.m_mthShowAllFeeDetail("");
        }

        private void btnOutHjalriria_Click(object sender, EventArgs e)
        {
            if (ucPatientInfo.RegisterID == string.Empty || txtInsureNo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请先选择已在医保登记的病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objCtl.m_mthOutHjalriria();
        }
    }
}
