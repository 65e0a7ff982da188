using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Doctor.Gui
{
    /// <summary>
    /// 门诊医生工作站（导航图的“医生接诊”，菜单 门诊医生药房 / 医生工作站）：当天的候诊病人，接诊，病历（主诉、诊断、处理），
    /// 西药处方的录入与保存（处方由门诊收费收费，门诊药房配药发药），病人的就诊历史，就诊结束。
    /// 导航图 (044 frmNavegate) 与挂号 (305) 按名字打开它，它不在树的任何文件中；按它的中间件接口 (Inf_clsSvc_Doctor_Query/Update)
    /// 写成，控件平铺。
    /// </summary>
    public class frmdoctorworkstation : frmMDI_Child_Base
    {
        #region 控件
        internal DataGridView m_dgvWait;
        internal DataGridView m_dgvTaken;
        internal DataGridView m_dgvRecipe;
        internal DataGridView m_dgvHistory;
        internal DataGridView m_dgvHistoryLines;
        internal ListBox m_lstMedicine;
        internal Label m_lblPatient;
        internal TextBox m_txtDiagMain;
        internal TextBox m_txtDiag;
        internal TextBox m_txtTreatment;
        internal ComboBox m_cboMedStore;
        internal Label m_lblTotal;
        internal Button m_btnRefresh;
        internal Button m_btnTake;
        internal Button m_btnNewRecipe;
        internal Button m_btnDelRow;
        internal Button m_btnSave;
        internal Button m_btnEnd;
        internal Button m_btnReturnWait;
        internal Button m_btnClose;
        #endregion

        public frmdoctorworkstation()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_DoctorWorkstation();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DoctorWorkstation Controller
        {
            get { return (clsCtl_DoctorWorkstation)objController; }
        }

        private static DataGridView s_dgvNew(Point p_pntAt, Size p_sizGrid, string[] p_strColumns, bool p_blnReadOnly)
        {
            DataGridView dgv = new DataGridView();
            dgv.Location = p_pntAt;
            dgv.Size = p_sizGrid;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.ReadOnly = p_blnReadOnly;
            dgv.SelectionMode = p_blnReadOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            dgv.MultiSelect = false;
            dgv.RowTemplate.Height = 24;
            foreach (string strColumn in p_strColumns)
            {
                // "列名|标题|宽度"，宽度 0 为隐藏列
                string[] arr = strColumn.Split('|');
                int intWidth = int.Parse(arr[2]);
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = arr[0];
                col.HeaderText = arr[1];
                col.Width = intWidth == 0 ? 10 : intWidth;
                col.Visible = intWidth > 0;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(col);
            }
            return dgv;
        }

        private static Button s_btnNew(string p_strText, Point p_pntAt, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Location = p_pntAt;
            btn.Size = new Size(84, 28);
            btn.Click += p_evtClick;
            return btn;
        }

        private static Label s_lblNew(string p_strText, Point p_pntAt)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.Location = p_pntAt;
            lbl.AutoSize = true;
            return lbl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = "门诊医生工作站";
            this.Name = "frmDoctorWorkstation";
            this.ClientSize = new Size(1180, 700);
            this.Font = new Font("宋体", 9F);
            this.KeyPreview = true;

            string[] arrWait = { "order_int|排号|40", "lastname_vchr|姓名|70", "sex_chr|性别|40", "patientcardid_chr|卡号|90", "regtypename|挂号类型|60",
                                 "registerop_vchr|时段|40", "waitdiaglistid_chr||0", "registerid_chr||0", "patientid_chr||0" };
            this.m_dgvWait = s_dgvNew(new Point(8, 28), new Size(320, 300), arrWait, true);
            this.m_dgvWait.CellDoubleClick += (s, e) => Controller.m_mthTakeSelected();
            string[] arrTaken = { "lastname_vchr|姓名|70", "sex_chr|性别|40", "patientcardid_chr|卡号|90", "takediagtime_dat|接诊时间|120",
                                  "waitdiaglistid_chr||0", "registerid_chr||0", "patientid_chr||0" };
            this.m_dgvTaken = s_dgvNew(new Point(8, 392), new Size(320, 300), arrTaken, true);
            this.m_dgvTaken.CellDoubleClick += (s, e) => Controller.m_mthOpenTaken();
            this.m_btnRefresh = s_btnNew("刷新(F5)", new Point(8, 334), (s, e) => Controller.m_mthLoadPatients());
            this.m_btnTake = s_btnNew("接诊(F3)", new Point(98, 334), (s, e) => Controller.m_mthTakeSelected());
            this.m_btnReturnWait = s_btnNew("退回候诊", new Point(188, 334), (s, e) => Controller.m_mthEnd(true));

            this.m_lblPatient = s_lblNew("未接诊病人", new Point(340, 8));
            this.m_lblPatient.Font = new Font("宋体", 10.5F, FontStyle.Bold);
            this.m_txtDiagMain = new TextBox { Location = new Point(400, 32), Size = new Size(770, 23), Name = "m_txtDiagMain" };
            this.m_txtDiag = new TextBox { Location = new Point(400, 60), Size = new Size(770, 23), Name = "m_txtDiag" };
            this.m_txtTreatment = new TextBox { Location = new Point(400, 88), Size = new Size(770, 23), Name = "m_txtTreatment" };

            this.m_cboMedStore = new ComboBox { Location = new Point(400, 118), Size = new Size(160, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            string[] arrRecipe = { "itemcode_vchr|编码(回车检索)|110", "itemname_vchr|名称|140", "itemspec_vchr|规格|90", "qty_dec|每次量|55", "usage|用法|65",
                                   "freq|频次|70", "days_int|天数|45", "tolqty_dec|总量|55", "unit|单位|40", "price_mny|单价|60", "tolprice_mny|金额|65",
                                   "availqty_dec|可用库存|65", "itemid_chr||0", "usageid_chr||0", "freqid_chr||0", "times_int||0" };
            this.m_dgvRecipe = s_dgvNew(new Point(340, 146), new Size(830, 220), arrRecipe, false);
            foreach (string strName in new[] { "itemname_vchr", "itemspec_vchr", "unit", "price_mny", "tolprice_mny", "availqty_dec" })
                this.m_dgvRecipe.Columns[strName].ReadOnly = true;
            this.m_dgvRecipe.CellEndEdit += (s, e) => Controller.m_mthRecipeCellEdited(e.RowIndex, this.m_dgvRecipe.Columns[e.ColumnIndex].Name);
            this.m_lstMedicine = new ListBox { Location = new Point(340, 196), Size = new Size(520, 150), Visible = false };
            this.m_lstMedicine.DoubleClick += (s, e) => Controller.m_mthPickMedicine();
            this.m_lstMedicine.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Controller.m_mthPickMedicine(); else if (e.KeyCode == Keys.Escape) this.m_lstMedicine.Visible = false; };
            this.m_lblTotal = s_lblNew("合计：0.00", new Point(1020, 374));

            this.m_btnNewRecipe = s_btnNew("新处方", new Point(340, 370), (s, e) => Controller.m_mthNewRecipe());
            this.m_btnDelRow = s_btnNew("删除行", new Point(430, 370), (s, e) => Controller.m_mthDeleteRow());
            this.m_btnSave = s_btnNew("保存(F2)", new Point(520, 370), (s, e) => Controller.m_mthSave());
            this.m_btnEnd = s_btnNew("就诊结束", new Point(610, 370), (s, e) => Controller.m_mthEnd(false));
            this.m_btnClose = s_btnNew("关闭", new Point(700, 370), (s, e) => this.Close());

            string[] arrHistory = { "createdate_dat|开方时间|130", "doctorname|医生|70", "deptname_vchr|科室|80", "diag_vchr|诊断|120", "pstauts_int|状态|40", "outpatrecipeid_chr|处方号|140" };
            this.m_dgvHistory = s_dgvNew(new Point(340, 426), new Size(420, 266), arrHistory, true);
            this.m_dgvHistory.SelectionChanged += (s, e) => Controller.m_mthShowHistoryLines();
            string[] arrLines = { "itemname_vchr|药品|130", "itemspec_vchr|规格|80", "tolqty_dec|总量|50", "unitid_chr|单位|40", "usagename_vchr|用法|60", "tolprice_mny|金额|60" };
            this.m_dgvHistoryLines = s_dgvNew(new Point(768, 426), new Size(402, 266), arrLines, true);

            this.Controls.AddRange(new Control[] { s_lblNew("候诊病人", new Point(8, 8)), this.m_dgvWait, this.m_btnRefresh, this.m_btnTake, this.m_btnReturnWait,
                s_lblNew("今日已接诊（双击继续就诊）", new Point(8, 372)), this.m_dgvTaken, this.m_lblPatient,
                s_lblNew("主诉", new Point(340, 36)), this.m_txtDiagMain, s_lblNew("诊断", new Point(340, 64)), this.m_txtDiag,
                s_lblNew("处理", new Point(340, 92)), this.m_txtTreatment, s_lblNew("药房", new Point(340, 122)), this.m_cboMedStore,
                this.m_lstMedicine, this.m_dgvRecipe, this.m_btnNewRecipe, this.m_btnDelRow, this.m_btnSave, this.m_btnEnd, this.m_btnClose, this.m_lblTotal,
                s_lblNew("就诊历史（处方）", new Point(340, 406)), this.m_dgvHistory, s_lblNew("处方明细", new Point(768, 406)), this.m_dgvHistoryLines });
            this.m_lstMedicine.BringToFront();
            this.Load += (s, e) => Controller.m_mthInit();
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F5) Controller.m_mthLoadPatients();
                else if (e.KeyCode == Keys.F3) Controller.m_mthTakeSelected();
                else if (e.KeyCode == Keys.F2) Controller.m_mthSave();
            };
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
