using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 药品说明(文本)显示
    /// </summary>
    public class frmShowMedicineInfo : Form
    {
        public frmShowMedicineInfo(string p_strContent)
        {
            this.Text = "药品说明";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(480, 360);
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.ScrollBars = ScrollBars.Vertical;
            txt.Dock = DockStyle.Fill;
            txt.Text = p_strContent;
            this.Controls.Add(txt);
        }
    }

    /// <summary>
    /// 药品信息(文本)显示, 文本由 SetText 给出
    /// </summary>
    public class frmMedicineInfo : Form
    {
        private TextBox m_txtInfo;

        public frmMedicineInfo()
        {
            this.Text = "药品信息";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 300);
            m_txtInfo = new TextBox();
            m_txtInfo.Multiline = true;
            m_txtInfo.ReadOnly = true;
            m_txtInfo.ScrollBars = ScrollBars.Vertical;
            m_txtInfo.Dock = DockStyle.Fill;
            this.Controls.Add(m_txtInfo);
        }

        /// <summary>显示的文本</summary>
        public string SetText
        {
            get { return m_txtInfo.Text; }
            set { m_txtInfo.Text = value; }
        }
    }

    /// <summary>
    /// 医嘱说明编辑: 调用方先把原说明放入 rtbOrderDec, 确定(OK)后读回
    /// </summary>
    public class frmOrderDecCp : Form
    {
        public RichTextBox rtbOrderDec;

        public frmOrderDecCp()
        {
            this.Text = "医嘱说明";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 220);
            rtbOrderDec = new RichTextBox();
            rtbOrderDec.Location = new Point(8, 8);
            rtbOrderDec.Size = new Size(384, 168);
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Location = new Point(224, 186); cmdOK.DialogResult = DialogResult.OK;
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(312, 186); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { rtbOrderDec, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
        }
    }

    /// <summary>
    /// 医嘱重整: 勾选要重整的医嘱, 确定后 m_gdicOrderIDs 为所选医嘱(医嘱ID -> 医嘱名称)
    /// </summary>
    public class frmRestructuringOrder : Form
    {
        /// <summary>所选医嘱: 医嘱ID -> 医嘱名称</summary>
        public Dictionary<string, string> m_gdicOrderIDs = new Dictionary<string, string>();
        private ListView m_lsvOrder;

        public frmRestructuringOrder(clsBIHOrder[] p_arrOrder)
        {
            this.Text = "医嘱重整";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(520, 360);
            m_lsvOrder = new ListView();
            m_lsvOrder.View = View.Details; m_lsvOrder.CheckBoxes = true; m_lsvOrder.FullRowSelect = true; m_lsvOrder.GridLines = true;
            m_lsvOrder.Location = new Point(8, 8); m_lsvOrder.Size = new Size(504, 310);
            m_lsvOrder.Columns.Add("方号", 50); m_lsvOrder.Columns.Add("医嘱名称", 260); m_lsvOrder.Columns.Add("开始时间", 140);
            if (p_arrOrder != null)
            {
                foreach (clsBIHOrder objOrder in p_arrOrder)
                {
                    ListViewItem lvi = new ListViewItem(objOrder.m_intRecipenNo.ToString());
                    lvi.SubItems.Add(objOrder.m_strName);
                    lvi.SubItems.Add(objOrder.m_dtStartDate.ToString("yyyy-MM-dd HH:mm"));
                    lvi.Tag = objOrder;
                    lvi.Checked = true;
                    m_lsvOrder.Items.Add(lvi);
                }
            }
            Button cmdOK = new Button(); cmdOK.Text = "重整(&O)"; cmdOK.Location = new Point(344, 326); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(432, 326); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lsvOrder, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_gdicOrderIDs = new Dictionary<string, string>();
            foreach (ListViewItem lvi in m_lsvOrder.Items)
            {
                clsBIHOrder objOrder = (clsBIHOrder)lvi.Tag;
                if (lvi.Checked && !m_gdicOrderIDs.ContainsKey(objOrder.m_strOrderID))
                {
                    m_gdicOrderIDs.Add(objOrder.m_strOrderID, objOrder.m_strName);
                }
            }
            if (m_gdicOrderIDs.Count == 0)
            {
                MessageBox.Show("请选择要重整的医嘱!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 医保限制用药项目确认: 调用方把限制项目加入 dgvDetail, 明细在 lstChargeForDisplayArr
    /// </summary>
    public class frmConfimYBLimitChargeItem : Form
    {
        public DataGridView dgvDetail;
        public List<clsChargeForDisplay> lstChargeForDisplayArr = new List<clsChargeForDisplay>();

        public frmConfimYBLimitChargeItem()
        {
            this.Text = "医保限制项目确认";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(760, 360);
            dgvDetail = new DataGridView();
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.RowHeadersVisible = false;
            foreach (string strCol in new string[] { "医嘱名称", "医嘱ID", "医嘱项目ID", "收费项目", "收费项目ID", "限制说明", "是否符合", "单价", "数量", "单位" })
            {
                dgvDetail.Columns.Add("col" + dgvDetail.Columns.Count, strCol);
            }
            dgvDetail.Columns[1].Visible = false;
            dgvDetail.Columns[2].Visible = false;
            dgvDetail.Columns[4].Visible = false;
            Button cmdOK = new Button(); cmdOK.Text = "确定(&O)"; cmdOK.Dock = DockStyle.Bottom; cmdOK.DialogResult = DialogResult.OK;
            this.Controls.Add(dgvDetail);
            this.Controls.Add(cmdOK);
        }
    }

    /// <summary>
    /// 控件获得焦点时高亮背景色, 离开时恢复
    /// </summary>
    public class ctlCtl_HighLightFocus
    {
        private Color m_clrHighLight;
        private Dictionary<System.Windows.Forms.Control, Color> m_dicOldColor = new Dictionary<System.Windows.Forms.Control, Color>();

        public ctlCtl_HighLightFocus(Color p_clrHighLight)
        {
            m_clrHighLight = p_clrHighLight;
        }

        /// <summary>
        /// 登记容器中(含下级)所有输入框
        /// </summary>
        public void m_mthAddControlInContainer(System.Windows.Forms.Control p_ctlContainer)
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlContainer.Controls)
            {
                if (ctl is TextBoxBase || ctl is ComboBox || ctl is NumericUpDown)
                {
                    ctl.Enter += new EventHandler(m_mthControl_Enter);
                    ctl.Leave += new EventHandler(m_mthControl_Leave);
                }
                else if (ctl.HasChildren)
                {
                    m_mthAddControlInContainer(ctl);
                }
            }
        }

        private void m_mthControl_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctl = (System.Windows.Forms.Control)sender;
            m_dicOldColor[ctl] = ctl.BackColor;
            ctl.BackColor = m_clrHighLight;
        }

        private void m_mthControl_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctl = (System.Windows.Forms.Control)sender;
            Color clrOld;
            if (m_dicOldColor.TryGetValue(ctl, out clrOld)) ctl.BackColor = clrOld;
        }
    }
}
