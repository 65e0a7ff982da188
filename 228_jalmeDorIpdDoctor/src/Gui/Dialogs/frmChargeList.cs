using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱字典项的选择列表: 组套维护(227 clsCtl_GroupManager)与临床路径医嘱编辑(087 clsCtl_CpEditOrder)按名称建立它,
    /// 给出查找结果 arrItem(序号、编码、名称、通用名、规格、单价、单位、缺药); 回车或双击选中一项, 返回 DialogResult.OK 与 m_lviSItem.
    /// No file held this form; it is written from those two callers.
    /// </summary>
    public class frmChargeList : Form
    {
        /// <summary>住院医嘱参数</summary>
        public clsSPECORDERCATE m_objSPECORDERCATE;
        /// <summary>字典项的附加收费项目(表 charge)</summary>
        public DataSet m_dsDicChargeSet;
        /// <summary>药房</summary>
        public List<string> m_glsMedDeptID;
        /// <summary>药品类别</summary>
        public string[] m_strMedIDArr;
        /// <summary>选中的项</summary>
        public ListViewItem m_lviSItem;

        private ListView m_lsvItem;

        public frmChargeList()
        {
            this.Text = "医嘱项目";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(760, 360);
            this.KeyPreview = true;
            m_lsvItem = new ListView();
            m_lsvItem.Dock = DockStyle.Fill;
            m_lsvItem.View = View.Details;
            m_lsvItem.FullRowSelect = true;
            m_lsvItem.HideSelection = false;
            m_lsvItem.MultiSelect = false;
            foreach (string strColumn in new string[] { "序号", "编码", "名称", "通用名", "规格", "单价", "单位", "缺药" })
            {
                m_lsvItem.Columns.Add(strColumn, strColumn == "名称" || strColumn == "通用名" ? 160 : 70);
            }
            m_lsvItem.DoubleClick += (s, e) => m_mthSelect();
            this.Controls.Add(m_lsvItem);
            this.KeyDown += frmChargeList_KeyDown;
        }

        /// <summary>
        /// 临床路径医嘱编辑: 医嘱名称、类别、缺药控制、分类、医嘱类别表、停用控制、停用显示、备用
        /// </summary>
        public frmChargeList(string p_strName, string p_strOrderCateID, bool p_blnLessMedControl, int p_intSort, Hashtable p_htOrderCate,
            bool p_blnStopControl, bool p_blnDeableMedControl, string p_strOther)
            : this()
        {
        }

        /// <summary>查找结果</summary>
        public ListViewItem[] arrItem
        {
            set
            {
                m_lsvItem.Items.Clear();
                if (value == null) return;
                m_lsvItem.Items.AddRange(value);
                m_lsvItem.Items[0].Selected = true;
                m_lsvItem.Items[0].Focused = true;
            }
        }

        private void m_mthSelect()
        {
            if (m_lsvItem.SelectedItems.Count == 0) return;
            m_lviSItem = m_lsvItem.SelectedItems[0];
            this.DialogResult = DialogResult.OK;
        }

        private void frmChargeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
