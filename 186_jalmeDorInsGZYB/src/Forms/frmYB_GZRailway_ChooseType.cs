// 本窗体不在树中, 按调用处 (clsInsGZYBPublic 铁路医保门诊结算/撤销) 写出: 广铁医保业务类型选择.
// YBType 取值同 frmYB_GZRailway: 1 门诊收费, 2 门诊挂号, 3 住院收费, 4 药房.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广铁医保业务类型选择
    /// </summary>
    public class frmYB_GZRailway_ChooseType : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 1 门诊收费, 2 门诊挂号, 3 住院收费, 4 药房
        /// </summary>
        public int YBType = 1;
        /// <summary>
        /// 所选类型名称
        /// </summary>
        public string m_strYBType = string.Empty;

        internal ListBox lstType;
        internal Button btnOK;
        internal Button btnCancel;

        private static readonly string[] s_arrTypeName = new string[] { "门诊收费", "门诊挂号", "住院收费", "药房" };

        public frmYB_GZRailway_ChooseType()
        {
            InitializeComponent();
            lstType.Items.AddRange(s_arrTypeName);
            lstType.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lstType = new ListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstType.Location = new Point(20, 15);
            this.lstType.Size = new Size(240, 100);
            this.lstType.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Location = new Point(80, 125);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(170, 125);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(280, 170);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "广铁医保-选择业务类型";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstType.SelectedIndex < 0)
            {
                return;
            }
            YBType = lstType.SelectedIndex + 1;
            m_strYBType = lstType.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
