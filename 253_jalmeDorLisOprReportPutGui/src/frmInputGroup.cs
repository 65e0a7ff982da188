using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 录入组: 列出申请单元所含的检验项目, 勾选要录入的项目; 确定后 strSelectedCheckItems 为所选项目ID
    /// </summary>
    public class frmInputGroup : Form
    {
        /// <summary>
        /// 选中的检验项目ID; 取消时为 null
        /// </summary>
        public string[] strSelectedCheckItems;

        private string[] m_strApplyUnitIDArr;
        private CheckedListBox m_lstCheckItem;
        private CheckBox m_chkAll;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private DataTable m_dtbCheckItem;

        public frmInputGroup(string[] p_strApplyUnitIDArr)
        {
            m_strApplyUnitIDArr = p_strApplyUnitIDArr;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_lstCheckItem = new CheckedListBox();
            m_chkAll = new CheckBox();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            this.SuspendLayout();
            m_lstCheckItem.Location = new Point(8, 8);
            m_lstCheckItem.Size = new Size(324, 360);
            m_lstCheckItem.CheckOnClick = true;
            m_chkAll.Text = "全选";
            m_chkAll.Location = new Point(8, 378);
            m_chkAll.Size = new Size(80, 22);
            m_chkAll.CheckedChanged += new EventHandler(m_chkAll_CheckedChanged);
            m_cmdOK.Text = "确定(&O)";
            m_cmdOK.Location = new Point(176, 376);
            m_cmdOK.Size = new Size(75, 26);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消(&C)";
            m_cmdCancel.Location = new Point(257, 376);
            m_cmdCancel.Size = new Size(75, 26);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lstCheckItem, m_chkAll, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(340, 410);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "录入组";
            this.Load += new EventHandler(frmInputGroup_Load);
            this.ResumeLayout(false);
        }

        private void frmInputGroup_Load(object sender, EventArgs e)
        {
            Inf_clsHandInputReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            objService.m_lngGetCheckItemByApplyUnitID(m_strApplyUnitIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbCheckItem);
            if (m_dtbCheckItem == null)
            {
                return;
            }
            foreach (DataRow dr in m_dtbCheckItem.Rows)
            {
                m_lstCheckItem.Items.Add(dr["apply_unit_name_vchr"].ToString().Trim() + " - " + dr["check_item_name_vchr"].ToString().Trim(), true);
            }
            m_chkAll.Checked = true;
        }

        private void m_chkAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lstCheckItem.Items.Count; i++)
            {
                m_lstCheckItem.SetItemChecked(i, m_chkAll.Checked);
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            List<string> lstItem = new List<string>();
            foreach (int intIndex in m_lstCheckItem.CheckedIndices)
            {
                lstItem.Add(m_dtbCheckItem.Rows[intIndex]["check_item_id_chr"].ToString().Trim());
            }
            strSelectedCheckItems = lstItem.ToArray();
            this.DialogResult = DialogResult.OK;
        }
    }
}
