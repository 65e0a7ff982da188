using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱板: 医嘱录入界面左侧嵌入的面板. 复制的医嘱放在板上(m_lngAddOrderGroupList),
    /// 右键"复制"的医嘱暂存(m_lngAddOrderGroupTempList), 粘贴(m_cmdParseOrder)时按当前病人重新生成并保存.
    /// </summary>
    public class frmOrderTemplate : Form
    {
        /// <summary>
        /// 宿主医嘱录入界面
        /// </summary>
        public frmBIHOrderInput frmParent = null;

        /// <summary>
        /// 暂存(待粘贴)的医嘱
        /// </summary>
        private ArrayList m_arlTempOrder = new ArrayList();

        internal ListView m_lsvOrder;
        internal Button m_cmdParse;
        internal Button m_cmdRemove;
        internal Button m_cmdClear;
        private Panel m_pnlButton;

        public frmOrderTemplate()
        {
            m_mthInitComponent();
        }

        private void m_mthInitComponent()
        {
            this.m_lsvOrder = new ListView();
            this.m_pnlButton = new Panel();
            this.m_cmdParse = new Button();
            this.m_cmdRemove = new Button();
            this.m_cmdClear = new Button();
            this.SuspendLayout();

            this.m_lsvOrder.Dock = DockStyle.Fill;
            this.m_lsvOrder.View = View.Details;
            this.m_lsvOrder.FullRowSelect = true;
            this.m_lsvOrder.GridLines = true;
            this.m_lsvOrder.CheckBoxes = true;
            this.m_lsvOrder.HideSelection = false;
            this.m_lsvOrder.Columns.Add("方号", 40);
            this.m_lsvOrder.Columns.Add("医嘱名称", 200);
            this.m_lsvOrder.Columns.Add("剂量", 60);
            this.m_lsvOrder.Columns.Add("频率", 60);
            this.m_lsvOrder.Columns.Add("用法", 70);

            this.m_pnlButton.Dock = DockStyle.Bottom;
            this.m_pnlButton.Height = 32;

            this.m_cmdParse.Text = "粘贴(&P)";
            this.m_cmdParse.Location = new Point(4, 4);
            this.m_cmdParse.Size = new Size(70, 24);
            this.m_cmdParse.Click += new EventHandler(m_cmdParse_Click);
            this.m_cmdRemove.Text = "移除(&R)";
            this.m_cmdRemove.Location = new Point(80, 4);
            this.m_cmdRemove.Size = new Size(70, 24);
            this.m_cmdRemove.Click += new EventHandler(m_cmdRemove_Click);
            this.m_cmdClear.Text = "清空(&C)";
            this.m_cmdClear.Location = new Point(156, 4);
            this.m_cmdClear.Size = new Size(70, 24);
            this.m_cmdClear.Click += new EventHandler(m_cmdClear_Click);
            this.m_pnlButton.Controls.Add(this.m_cmdParse);
            this.m_pnlButton.Controls.Add(this.m_cmdRemove);
            this.m_pnlButton.Controls.Add(this.m_cmdClear);

            this.Controls.Add(this.m_lsvOrder);
            this.Controls.Add(this.m_pnlButton);
            this.ClientSize = new Size(450, 500);
            this.Text = "医嘱板";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 把选中的医嘱(含子医嘱)放到医嘱板上
        /// </summary>
        public long m_lngAddOrderGroupList(ArrayList p_arlOrder)
        {
            if (p_arlOrder == null || p_arlOrder.Count == 0) return 0;
            m_lsvOrder.BeginUpdate();
            foreach (object obj in p_arlOrder)
            {
                clsBIHOrder objOrder = obj as clsBIHOrder;
                if (objOrder == null) continue;
                clsBIHOrder objCopy = frmParent == null ? objOrder : frmParent.CopyStopOrder(objOrder);
                ListViewItem lvi = new ListViewItem(objCopy.m_intRecipenNo.ToString());
                lvi.SubItems.Add(objCopy.m_strName);
                lvi.SubItems.Add(objCopy.m_dmlDosage.ToString("0.####") + objCopy.m_strDosageUnit);
                lvi.SubItems.Add(objCopy.m_strExecFreqName);
                lvi.SubItems.Add(objCopy.m_strDosetypeName);
                lvi.Tag = objCopy;
                lvi.Checked = true;
                m_lsvOrder.Items.Add(lvi);
            }
            m_lsvOrder.EndUpdate();
            return 1;
        }

        /// <summary>
        /// 暂存要粘贴的医嘱(右键复制)
        /// </summary>
        public long m_lngAddOrderGroupTempList(ArrayList p_arlOrder)
        {
            m_arlTempOrder.Clear();
            if (p_arlOrder == null) return 0;
            foreach (object obj in p_arlOrder)
            {
                clsBIHOrder objOrder = obj as clsBIHOrder;
                if (objOrder == null) continue;
                m_arlTempOrder.Add(frmParent == null ? objOrder : frmParent.CopyStopOrder(objOrder));
            }
            return m_arlTempOrder.Count;
        }

        /// <summary>
        /// 粘贴: 暂存的医嘱(没有暂存时为板上勾选的医嘱)按当前病人重新生成, 同方号的作为一组保存, 再刷新医嘱列表
        /// </summary>
        public void m_cmdParseOrder()
        {
            if (frmParent == null) return;
            ArrayList arlSource = new ArrayList(m_arlTempOrder);
            if (arlSource.Count == 0)
            {
                foreach (ListViewItem lvi in m_lsvOrder.Items)
                {
                    if (lvi.Checked) arlSource.Add(lvi.Tag);
                }
            }
            if (arlSource.Count == 0) return;
            if (frmParent.m_ctlPatient.m_objPatient == null || string.IsNullOrEmpty(frmParent.m_ctlPatient.m_objPatient.m_strRegisterID))
            {
                MessageBox.Show("请先选择病人!", "医嘱粘贴", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 同方号的医嘱为一组, 主医嘱(第一条)在前
            List<int> lstRecipeNo = new List<int>();
            Dictionary<int, List<clsBIHOrder>> dicGroup = new Dictionary<int, List<clsBIHOrder>>();
            foreach (object obj in arlSource)
            {
                clsBIHOrder objNew = frmParent.PasteNewOrder((clsBIHOrder)obj);
                if (objNew == null) return;
                if (!dicGroup.ContainsKey(objNew.m_intRecipenNo))
                {
                    dicGroup.Add(objNew.m_intRecipenNo, new List<clsBIHOrder>());
                    lstRecipeNo.Add(objNew.m_intRecipenNo);
                }
                dicGroup[objNew.m_intRecipenNo].Add(objNew);
            }
            foreach (int intNo in lstRecipeNo)
            {
                if (!frmParent.m_objDomain.m_blnAddNew(dicGroup[intNo].ToArray()))
                {
                    MessageBox.Show("医嘱粘贴失败!", "医嘱粘贴", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }
            frmParent.m_objDomain.m_mthLoadOrderList();
        }

        private void m_cmdParse_Click(object sender, EventArgs e)
        {
            m_arlTempOrder.Clear();
            m_cmdParseOrder();
        }

        private void m_cmdRemove_Click(object sender, EventArgs e)
        {
            for (int i = m_lsvOrder.Items.Count - 1; i >= 0; i--)
            {
                if (m_lsvOrder.Items[i].Selected) m_lsvOrder.Items.RemoveAt(i);
            }
        }

        private void m_cmdClear_Click(object sender, EventArgs e)
        {
            m_lsvOrder.Items.Clear();
        }
    }
}
