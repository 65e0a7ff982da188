using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin
    {
        /// <summary>
        /// 发药窗口的操作员（配药、发药人），F 键切换
        /// </summary>
        public class Emp
        {
            public string empID;
            public string empName;
            public string empNo;
        }

        /// <summary>
        /// 交易药览样式的注射卡: 其 DataWindow 版式不在任何文件中，按广西同类注射卡 (GXTL) 打印
        /// </summary>
        private void m_mthPrintInjectJYYL(string strOutID, int intstatus)
        {
            m_mthPrintInjectGXTL(strOutID, intstatus);
        }

        /// <summary>
        /// 一组行复制成一张同结构的表 (没有行时为 null)
        /// </summary>
        private DataTable ToDataTable(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0) return null;
            DataTable tmp = rows[0].Table.Clone();
            foreach (DataRow row in rows)
                tmp.ImportRow(row);
            return tmp;
        }

        /// <summary>
        /// 发药后录入药品追溯码: 追溯码平台（另一系统）不在此处，只记下待录入的药品
        /// </summary>
        private void m_mthInputDrugTraceCode(List<Dictionary<string, string>> p_lstDrug)
        {
            if (p_lstDrug == null || p_lstDrug.Count == 0)
                return;
            new clsLogText().LogError("药品追溯码平台不可用，未录入追溯码的药品数：" + p_lstDrug.Count);
        }
    }

    /// <summary>
    /// 窗口的工作状态 (clsStatusWindows_VO.statusTone)
    /// </summary>
    public static class EnumStTone
    {
        /// <summary>配药</summary>
        public const int Possible = 1;
        /// <summary>发药</summary>
        public const int Send = 2;
        /// <summary>收费退药</summary>
        public const int Return = 3;
    }

    /// <summary>
    /// 发药/配药/退药时操作员的工号、密码确认：通过后交给发药窗口控制器的 m_getData
    /// </summary>
    public class frmMedStoreEmpConfirm : jalmeDor.Base.Login.frmVerifyEmpByPwd
    {
        protected clsCtl_OPMedStoreWin m_objControl;
        internal CheckBox chbPrint = new CheckBox { Text = "打印处方", Location = new Point(20, 92), AutoSize = true };

        public frmMedStoreEmpConfirm()
            : base(clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo,
                   clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName)
        {
            this.Controls.Add(chbPrint);
        }

        protected virtual string m_strRemark
        {
            get { return string.Empty; }
        }

        /// <summary>打开确认；工号、密码通过后按控制器当前的操作执行</summary>
        public void m_GetcontrolMetStore(clsCtl_OPMedStoreWin p_objControl)
        {
            m_objControl = p_objControl;
            if (this.ShowDialog() != DialogResult.Cancel && this.m_BlnIsPass)
            {
                m_objControl.m_getData(this.m_StrEmpNo, this.m_StrEmpID, this.m_StrEmpName, chbPrint.Visible && chbPrint.Checked, m_strRemark);
            }
        }
    }

    /// <summary>配药确认</summary>
    public class frmInput : frmMedStoreEmpConfirm
    {
    }

    /// <summary>退药确认：带退药说明</summary>
    public class frmBreakInput : frmMedStoreEmpConfirm
    {
        private readonly TextBox m_txtRemark = new TextBox { Location = new Point(80, 120), Width = 190 };

        public frmBreakInput()
        {
            this.ClientSize = new Size(300, 160);
            this.chbPrint.Visible = false;
            this.Controls.Add(new Label { Text = "说明:", Location = new Point(20, 124), AutoSize = true });
            this.Controls.Add(m_txtRemark);
        }

        protected override string m_strRemark
        {
            get { return m_txtRemark.Text.Trim(); }
        }
    }

    /// <summary>发药确认：显示病人的流水号</summary>
    public class frmSendMedicineConfirm : frmMedStoreEmpConfirm
    {
        internal TextBox m_txtServerNo = new TextBox { Location = new Point(80, 120), Width = 190, ReadOnly = true };

        public frmSendMedicineConfirm()
        {
            this.Text = "发药确认";
            this.ClientSize = new Size(300, 160);
            this.Controls.Add(new Label { Text = "流水号:", Location = new Point(20, 124), AutoSize = true });
            this.Controls.Add(m_txtServerNo);
        }

        /// <summary>打开发药确认（同 m_GetcontrolMetStore）</summary>
        public void m_mthGetOPMedStoreControl(clsCtl_OPMedStoreWin p_objControl)
        {
            m_GetcontrolMetStore(p_objControl);
        }
    }

    /// <summary>
    /// 不抢焦点的提示框（扫描核对时提示，扫描枪的输入留在原框）
    /// </summary>
    public class frmMessageBoxNoFocus : Form
    {
        internal Label m_txtInfo = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 14f) };

        public frmMessageBoxNoFocus()
        {
            this.Text = "提示";
            this.ClientSize = new Size(360, 140);
            this.StartPosition = FormStartPosition.CenterScreen;
            Button btnOk = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(m_txtInfo);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }
    }

    /// <summary>
    /// 过敏药品提示（发药时选中病人有过敏药品时显示）
    /// </summary>
    public class frmAllergicMedHint : Form
    {
        internal TextBox txtInfo = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ForeColor = Color.Red };

        public frmAllergicMedHint()
        {
            this.Text = "过敏药品";
            this.ClientSize = new Size(260, 120);
            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Controls.Add(txtInfo);
        }
    }

    /// <summary>
    /// 锁定注射次数：在 MaxLockedTimes 以内输入要锁定的次数
    /// </summary>
    public class frmAidInputLockedTimes : Form
    {
        private readonly NumericUpDown m_nudTimes = new NumericUpDown { Location = new Point(110, 18), Width = 100, DecimalPlaces = 0 };

        public frmAidInputLockedTimes()
        {
            this.Text = "锁定注射次数";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(240, 90);
            Button btnOk = new Button { Text = "确定", Location = new Point(50, 55), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", Location = new Point(135, 55), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "锁定次数:", Location = new Point(20, 22), AutoSize = true }, m_nudTimes, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        /// <summary>可锁定的最多次数</summary>
        public decimal MaxLockedTimes
        {
            get { return m_nudTimes.Maximum; }
            set { m_nudTimes.Maximum = Math.Max(0, value); }
        }

        /// <summary>锁定次数</summary>
        public decimal LockedTimes
        {
            get { return m_nudTimes.Value; }
            set { m_nudTimes.Value = Math.Min(Math.Max(0, value), m_nudTimes.Maximum); }
        }
    }

    /// <summary>
    /// 关闭发药窗口时询问是否把该窗口置为暂停
    /// </summary>
    public class frmMedStoreWinClosing : Form
    {
        private readonly Label m_lblInfo = new Label { Location = new Point(20, 20), AutoSize = true };
        public string strWindow
        {
            get { return m_strWindow; }
            set { m_strWindow = value; m_lblInfo.Text = "是否暂停窗口【" + value + "】？"; }
        }
        private string m_strWindow;

        public frmMedStoreWinClosing()
        {
            this.Text = "关闭发药窗口";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(280, 90);
            Button btnYes = new Button { Text = "暂停", Location = new Point(70, 55), DialogResult = DialogResult.Yes };
            Button btnNo = new Button { Text = "不暂停", Location = new Point(155, 55), DialogResult = DialogResult.No };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lblInfo, btnYes, btnNo });
        }
    }

    /// <summary>
    /// 叫号小屏：显示当前呼叫的病人
    /// </summary>
    public class frmSmallScreen : Form
    {
        private static frmSmallScreen s_objForm;
        private readonly Label m_lblContent = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 20f, FontStyle.Bold) };

        private frmSmallScreen()
        {
            this.Text = "叫号";
            this.TopMost = true;
            this.ClientSize = new Size(400, 120);
            this.Controls.Add(m_lblContent);
            this.FormClosed += (s, e) => s_objForm = null;
        }

        /// <summary>取叫号小屏（已开则用已开的）并显示呼叫内容</summary>
        public static frmSmallScreen SmallScreenForm(string p_strContent)
        {
            if (s_objForm == null || s_objForm.IsDisposed)
                s_objForm = new frmSmallScreen();
            s_objForm.m_lblContent.Text = p_strContent;
            return s_objForm;
        }
    }

    /// <summary>
    /// 特殊处方提示：列出队列中的特殊处方（病人、处方类型、流水号），队列刷新时重填，没有特殊处方时关闭
    /// </summary>
    public class frmRecipeTypeWarning : Form
    {
        private static frmRecipeTypeWarning s_objForm;
        private readonly DataGridView m_dgvRecipe;
        /// <summary>打开本提示的发药窗口控制器</summary>
        public clsCtl_OPMedStoreWin m_objControlOPMedStore;

        private frmRecipeTypeWarning()
        {
            this.Text = "特殊处方";
            this.TopMost = true;
            this.Size = new Size(360, 240);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Width, Screen.PrimaryScreen.WorkingArea.Bottom - this.Height);
            m_dgvRecipe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            this.Controls.Add(m_dgvRecipe);
            this.FormClosed += (s, e) => s_objForm = null;
        }

        /// <summary>取提示窗（已开则用已开的）</summary>
        public static frmRecipeTypeWarning RecipeTypeWaringForm()
        {
            if (s_objForm == null || s_objForm.IsDisposed)
            {
                s_objForm = new frmRecipeTypeWarning();
            }
            return s_objForm;
        }

        /// <summary>填入特殊处方（patientname, typename_vchr, serno_chr）并显示</summary>
        public void m_mthFillDataGridView(DataTable p_dtbRecipe)
        {
            m_dgvRecipe.DataSource = p_dtbRecipe;
            if (!this.Visible)
            {
                this.Show();
            }
        }
    }
}
